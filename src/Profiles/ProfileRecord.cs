/*
 * Serializable profile record; alias and tag are reached only through get and set method pairs,
 * name through a property, all stored unchecked.
 */
using System;

namespace Profiles
{
    [Serializable]
    class ProfileRecord
    {
        private string name;
        private string alias;
        private string tag;
        /// <summary>
        /// Returns null if no alias has been set.
        /// </summary>
        public string GetAlias()
        {
            return alias;
        }
        public void SetAlias(string e)
        {
            alias = e;
        }
        public string GetTag()
        {
            return tag;
        }
        public void SetTag(string e)
        {
            tag = e;
        }
        public string Name { get => name; set => name = value; }
    }
}
