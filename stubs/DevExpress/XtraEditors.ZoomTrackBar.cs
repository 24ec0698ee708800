// Stand-in for the DevExpress WinForms controls, written from the program's calls: the zoom track
// bar (a slider) over the Windows Forms TrackBar, with its settings object. The thumb style is kept
// and has no further effect.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A slider. EditValue and Value are the position.</summary>
    public class ZoomTrackBarControl : TrackBar
    {
        public ZoomTrackBarControl()
        {
            Properties = new RepositoryItemZoomTrackBar();
            Properties.Attach(this);
            // Mono's TrackBar raises ValueChanged without OnValueChanged.
            ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }

        public RepositoryItemZoomTrackBar Properties { get; }

        /// <summary>
        /// The position. A designer may give it before the range (between BeginInit and EndInit),
        /// so a value past the end widens the range until the range is given.
        /// </summary>
        public object EditValue
        {
            get => Value;
            set
            {
                int v = Convert.ToInt32(value);
                if (v > Maximum) Maximum = v;
                Value = v;
            }
        }

        public event EventHandler EditValueChanged;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle { Bar, ArrowDownRight }

    /// <summary>Settings of a zoom track bar: the range and the direction go to the slider.</summary>
    public class RepositoryItemZoomTrackBar : RepositoryItem
    {
        TrackBar Bar => (TrackBar)OwnerEdit;

        public int Maximum
        {
            get => Bar.Maximum;
            set => Bar.Maximum = value;
        }

        public int Minimum
        {
            get => Bar.Minimum;
            set => Bar.Minimum = value;
        }

        public Orientation Orientation
        {
            get => Bar.Orientation;
            set => Bar.Orientation = value;
        }

        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }
}
