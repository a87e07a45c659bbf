using System;
using unvell.ReoGrid;
using unvell.ReoGrid.Actions;

// ReSharper disable once CheckNamespace
namespace ReportDesigner.GridEditors
{
    /// <summary>
    /// Represent a object that is independent (Reusable Action independent)
    /// </summary>
    internal interface IGridActionEditor
    {
        /// <summary>
        /// Set grid object before setup and load page required
        /// </summary>
        ReoGridControl Grid { get; set; }

        /// <summary>
        /// Set up base UI, such as multiple language support.
        /// </summary>
        void SetupUILanguage();
        /// <summary>
        /// Setup and load pages for the object
        /// </summary>
        void LoadPage();

        /// <summary>
        /// Create an update operation object that can be used in action controller.
        /// </summary>
        WorksheetReusableAction CreateUpdateAction();

        /// <summary>
        /// Indicates that this object will no longer be used.
        /// </summary>
        event EventHandler Done;
    }
}
