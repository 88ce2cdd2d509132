/*
 * Abstract Stream base that keeps a reference to another stream for subclasses and assembly code
 * to read.
 */
using System.IO;

namespace Sims4.GameData.IO
{
	public abstract class BaseWrapperStream : Stream
	{
		#region Attribs

		internal Stream m_WrappedStream;

		#endregion

		#region Properties

		protected Stream WrappedStream
		{
			get { return m_WrappedStream; }
		}

		#endregion

		public BaseWrapperStream(Stream wrappedStream)
		{
			m_WrappedStream = wrappedStream;
		}
	}
}
