/*
 * Nested data classes describe a creator: an original name, a list of user names and a chosen
 * default user name. Each user name carries a home page (title plus Uri) and a Default flag. The
 * outer class has only an empty constructor and holds no state of its own.
 */
using System.Collections.Generic;
using System;

namespace Sims4TrayImporter
{
    class CreatorsTranslator
    {
        public CreatorsTranslator()
        {
        }

        public class Creator
        {
            public string OriginalName
            {
                get;
                set;
            }
            public List<UserName> UserNameCollection
            {
                get;
                set;
            }
            /// <summary>
            /// DefaultUserName and each UserName's Default flag are separate auto-properties;
            /// nothing in this class keeps them in agreement.
            /// </summary>
            public UserName DefaultUserName
            {
                get;
                set;
            }
        }

        public class UserName
        {
            public string Name
            {
                get;
                set;
            }
            public HomePage HomePage
            {
                get;
                set;
            }
            public bool Default
            {
                get;
                set;
            }
        }
        public class HomePage
        {
            public string Title
            {
                get;
                set;
            }
            public Uri Url
            {
                get;
                set;
            }
        }
    }
}
