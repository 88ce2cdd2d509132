/*
 * Reads an outer 32-bit version and then a CTProduct block from a file or stream. Parse is virtual
 * and the stream constructor calls it, so a derived class's override runs during construction; it
 * can call base.Parse and then read on from the same stream position. The reader is left
 * undisposed, which keeps the stream open for that reading. Because product is a struct field,
 * Load fills it in place, while the Product getter returns a copy.
 */
using System;
using System.IO;
using System.Text;
using Sims4.GameData.Component;

namespace Sims4.GameData.Resources
{
    public class CTProductBaseResource
    {
        private uint version;
        private CTProduct product;

        public CTProductBaseResource() { }

        public CTProductBaseResource(String filename)
        {
            Parse(filename);
        }

        public CTProductBaseResource(Stream stream)
        {
            Parse(stream);
        }

        #region Properties
        public uint Version { get { return version; } set { version = value; } }
        public CTProduct Product { get { return product; } set { product = value; } }
        #endregion

        #region Parser
        protected void Parse(string filename)
        {
            using (FileStream inputStream = File.OpenRead(filename))
            {
                Parse(inputStream);
            }
        }

        protected virtual void Parse(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream, Encoding.Unicode);

            version = reader.ReadUInt32();
            product.Load(reader);
        }
        #endregion

        #region Public
        public void LoadFromFile(string filename)
        {
            this.Parse(filename);
        }

        public void LoadFromStream(Stream stream)
        {
            this.Parse(stream);
        }
        #endregion
    }
}
