/*
 * Holds the settings for one parent-child link between two named data sources as plain get/set
 * properties, with no validation or behavior of its own.
 */
#region Imports

using System;

#endregion

namespace CxModel
{
    /// <summary>
    /// Defines a relation between data sources for master-detail reporting
    /// </summary>
    public class Relation
    {
        /// <summary>
        /// Each new instance gets a fresh random Guid, but the ID setter can overwrite it, so
        /// uniqueness holds only until a value is assigned.
        /// </summary>
        private Guid _id = Guid.NewGuid();
        private string _name;
        private string _parentDataSource;
        private string _childDataSource;
        /// <summary>
        /// Column lists are stored as single strings, and their format is not parsed or checked
        /// here.
        /// </summary>
        private string _parentColumns;
        private string _childColumns;
        /// <summary>
        /// New relations start enabled, and the Enable property reads and writes this flag.
        /// </summary>
        private bool _enabled = true;

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string ParentDataSource
        {
            get { return _parentDataSource; }
            set { _parentDataSource = value; }
        }

        public string ChildDataSource
        {
            get { return _childDataSource; }
            set { _childDataSource = value; }
        }

        public string ParentColumns
        {
            get { return _parentColumns; }
            set { _parentColumns = value; }
        }

        public string ChildColumns
        {
            get { return _childColumns; }
            set { _childColumns = value; }
        }

        public bool Enable
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
    }
}
