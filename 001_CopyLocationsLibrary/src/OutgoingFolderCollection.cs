/*
 * Holds the outgoing copy entries as a keyed list that the configuration system fills from add,
 * remove and clear child elements. Each entry is created empty through the factory override,
 * filled from its XML attributes and then stored under its name. Callers can reach entries by
 * position or by name.
 */
using System.Configuration;

namespace CopyLocationsLibrary
{
    [ConfigurationCollection(typeof(OutgoingFolder), CollectionType = ConfigurationElementCollectionType.AddRemoveClearMap)]
    public class OutgoingFolderCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Shared by every instance and left empty, since the collection carries no attributes of
        /// its own beside its items.
        /// </summary>
        private static ConfigurationPropertyCollection m_properties;

        static OutgoingFolderCollection()
        {
            // Initialize the default property contents.
            m_properties = new ConfigurationPropertyCollection();
        }

        public OutgoingFolderCollection()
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

        public OutgoingFolder this[int index]
        {
            get { return (OutgoingFolder)BaseGet(index); }
            // Replaces in place: the old entry at the index is dropped first, so the new one takes
            // the same position.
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
        /// Hides the base indexer to return a typed entry; BaseGet yields null when no entry has
        /// that name.
        /// </summary>
        new public OutgoingFolder this[string name]
        {
            get
            {
                return (OutgoingFolder)BaseGet(name);
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new OutgoingFolder();
        }

        /// <summary>
        /// The name is the key, so two entries with the same name cannot both be kept in this
        /// map-type collection.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((OutgoingFolder)element).Name;
        }

        public void Add(OutgoingFolder copyLocation)
        {
            BaseAdd(copyLocation);
        }

        /// <summary>
        /// Matches by name only, so a stored entry is removed even when its folders differ from the
        /// argument's.
        /// </summary>
        public void Remove(OutgoingFolder copyLocation)
        {
            base.BaseRemove(GetElementKey(copyLocation));
        }

        public void Clear()
        {
            base.BaseClear();
        }
    }
}
