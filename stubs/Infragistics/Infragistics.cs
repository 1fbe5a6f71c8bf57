// A stand-in for the Infragistics WPF controls (a commercial suite that no registry serves):
// only the types and members that src/MainWindow.xaml and src/MainWindow.xaml.cs use. Each
// member keeps what it is given; the grid, the report preview and the exporters draw and write
// nothing. A build for real use references the licensed Infragistics assemblies instead.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    public enum ExpansionIndicatorDisplayMode
    {
        CheckOnExpand
    }

    public struct FieldLength
    {
        public FieldLength(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }

    public class Field
    {
        public string Name { get; set; }
        public object Label { get; set; }
        public FieldLength? Width { get; set; }
        public Visibility Visibility { get; set; }
    }

    public class FieldSettings
    {
        public FieldLength? Width { get; set; }
    }

    public class FieldLayout
    {
        public string Key { get; set; }
        public Collection<Field> Fields { get; } = new Collection<Field>();
        public FieldSettings FieldSettings { get; } = new FieldSettings();
    }

    public class FieldLayoutSettings
    {
        public ExpansionIndicatorDisplayMode ExpansionIndicatorDisplayMode { get; set; }
    }

    public class RecordCollection
    {
        /// <summary>
        /// The stand-in draws no records, so there is nothing to expand.
        /// </summary>
        public void ExpandAll(bool recursive)
        {
        }
    }

    public class DataPresenterBase : Control
    {
        private IEnumerable dataSource;

        public ObservableCollection<FieldLayout> FieldLayouts { get; } = new ObservableCollection<FieldLayout>();
        public FieldLayoutSettings FieldLayoutSettings { get; } = new FieldLayoutSettings();
        public RecordCollection Records { get; } = new RecordCollection();

        public event EventHandler<AssigningFieldLayoutToItemEventArgs> AssigningFieldLayoutToItem;

        /// <summary>
        /// Gives each layout without fields one visible Field per column of the DataView that the
        /// program hands in, then raises AssigningFieldLayoutToItem once per item.
        /// </summary>
        public IEnumerable DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                foreach (FieldLayout layout in FieldLayouts.Where(layout => layout.Fields.Count == 0))
                {
                    // The cast makes any source other than a DataView throw, and a null source
                    // throws in these loops, whereas the real DataSource accepts any IEnumerable,
                    // including null.
                    foreach (DataColumn column in ((DataView)value).Table.Columns)
                    {
                        layout.Fields.Add(new Field { Name = column.ColumnName, Label = column.ColumnName, Visibility = Visibility.Visible });
                    }
                }
                // Each raise gets fresh arguments whose FieldLayout starts null and is never read
                // afterwards, so a layout a handler picks is dropped here, while the real grid
                // applies it to that item's records.
                foreach (object item in value)
                {
                    AssigningFieldLayoutToItem?.Invoke(this, new AssigningFieldLayoutToItemEventArgs());
                }
            }
        }
    }

    public class XamTreeGrid : DataPresenterBase
    {
    }
}

namespace Infragistics.Windows.DataPresenter.Events
{
    public class AssigningFieldLayoutToItemEventArgs : EventArgs
    {
        /// <summary>
        /// Unlike the real event arguments, these carry no Item, so a handler cannot see which data
        /// item it is placing.
        /// </summary>
        public FieldLayout FieldLayout { get; set; }
    }
}

namespace Infragistics.Windows.Reporting
{
    public enum PageOrientation
    {
        Landscape
    }

    public enum RepeatType
    {
        LevelOrDataTypeChange
    }

    public enum HorizontalPaginationMode
    {
        Mosaic
    }

    public class ReportSettings
    {
        public PageOrientation PageOrientation { get; set; }
        public RepeatType RepeatType { get; set; }
        public HorizontalPaginationMode HorizontalPaginationMode { get; set; }
        public Thickness Margin { get; set; }
    }

    public class EmbeddedVisualReportSection
    {
        public EmbeddedVisualReportSection(Visual visual)
        {
            Visual = visual;
        }

        public Visual Visual { get; }
    }

    public class Report
    {
        public Collection<EmbeddedVisualReportSection> Sections { get; } = new Collection<EmbeddedVisualReportSection>();
        public ReportSettings ReportSettings { get; } = new ReportSettings();
        public object PageHeader { get; set; }
    }

    public class XamReportPreview : Control
    {
        /// <summary>
        /// The stand-in renders no pages.
        /// </summary>
        public void GeneratePreview(Report report, bool showSectionsInSeparatePages, bool showPrintProgress)
        {
        }
    }
}

namespace Infragistics.Documents.Excel
{
    public enum WorkbookFormat
    {
        Excel2007
    }

    public class Worksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class WorksheetCollection : Collection<Worksheet>
    {
        public Worksheet Add(string name)
        {
            Worksheet worksheet = new Worksheet(name);
            Add(worksheet);
            return worksheet;
        }
    }

    public class Workbook
    {
        public Workbook(WorkbookFormat format)
        {
            Format = format;
        }

        public WorkbookFormat Format { get; }
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        /// <summary>
        /// The stand-in writes no file.
        /// </summary>
        public void Save(string fileName)
        {
        }
    }
}

namespace Infragistics.Windows.DataPresenter.ExcelExporter
{
    public class ExportOptions
    {
        public bool ExcludeFieldSettings { get; set; }
        public bool ExcludeFieldLayoutSettings { get; set; }
        public bool ExcludeExpandedState { get; set; }
    }

    public class DataPresenterExcelExporter
    {
        /// <summary>
        /// The stand-in writes no cells.
        /// </summary>
        public void Export(DataPresenterBase dataPresenter, Infragistics.Documents.Excel.Worksheet worksheet, ExportOptions options)
        {
        }
    }
}

namespace Infragistics.Windows.DataPresenter.WordWriter
{
    public class DataPresenterWordWriter
    {
        /// <summary>
        /// The stand-in writes no document.
        /// </summary>
        public void Export(DataPresenterBase dataPresenter, string fileName)
        {
        }
    }
}
