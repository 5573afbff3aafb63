/*
 * Holds the incoming folder entries as a keyed list that the configuration system builds from add,
 * remove and clear child elements. New entries come from the factory override, get their
 * attributes from the XML and are then stored under their name. Entries can be read by position or
 * looked up by name.
 */
using System.Configuration;

namespace CopyLocationsLibrary
{
    [ConfigurationCollection(typeof(IncomingFolder), CollectionType = ConfigurationElementCollectionType.AddRemoveClearMap)]
    public class IncomingFolderCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// One empty property set serves every instance, because the collection has no attributes
        /// of its own apart from its items.
        /// </summary>
        private static ConfigurationPropertyCollection m_properties;

        static IncomingFolderCollection()
        {
            // Initialize the default property contents.
            m_properties = new ConfigurationPropertyCollection();
        }

        public IncomingFolderCollection()
        {
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return m_properties;
            }
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.AddRemoveClearMap;
            }
        }

        public IncomingFolder this[int index]
        {
            get { return (IncomingFolder)BaseGet(index); }
            // Removing the current entry before inserting keeps the replacement at the same index
            // instead of shifting the list.
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }

                BaseAdd(index, value);
            }
        }

        /// <summary>
        /// Replaces the base indexer with a typed one; a name with no matching entry gives null.
        /// </summary>
        new public IncomingFolder this[string name]
        {
            get
            {
                return (IncomingFolder)BaseGet(name);
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new IncomingFolder();
        }

        /// <summary>
        /// Entries are keyed by name, so a second entry with an existing name clashes with the
        /// first.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((IncomingFolder)element).Name;
        }

        public void Add(IncomingFolder copyLocation)
        {
            BaseAdd(copyLocation);
        }

        /// <summary>
        /// Looks the entry up by its name alone, so any stored entry sharing that name is removed.
        /// </summary>
        public void Remove(IncomingFolder copyLocation)
        {
            base.BaseRemove(GetElementKey(copyLocation));
        }

        public void Clear()
        {
            base.BaseClear();
        }
    }
}
