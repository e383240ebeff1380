using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// One option of the disk layout page: a radio button with its text and, below it, a
    /// description with an optional bullet picture (a warning for an option that erases the
    /// disk). The options of one panel exclude each other; shown alone (AsRadio false) the
    /// option is plain text. Options sort by their priority.
    /// </summary>
    public class InfoRadioButtonView : UserControl
    {
        public delegate void CheckedChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Orders options by priority, highest first unless ascending.
        /// </summary>
        public class CompareByPriority : IComparer
        {
            private readonly bool mAscending;

            public CompareByPriority(bool ascending)
            {
                mAscending = ascending;
            }

            public int Compare(object x, object y)
            {
                int result = ((InfoRadioButtonView)x).Priority.CompareTo(((InfoRadioButtonView)y).Priority);
                return mAscending ? result : -result;
            }
        }

        public event CheckedChangedDelegate CheckedChanged;

        private readonly RadioButton mRadio = new RadioButton();
        private readonly Label mText = new Label();
        private readonly PictureBox mPicture = new PictureBox();
        private readonly Label mDescription = new Label();
        private bool mAsRadio = true;

        public InfoRadioButtonView()
        {
            SuspendLayout();
            Height = 56;
            mRadio.Location = new Point(4, 4);
            mRadio.AutoSize = true;
            mRadio.CheckedChanged += OnRadioCheckedChanged;
            mText.Location = new Point(4, 6);
            mText.AutoSize = true;
            mText.Visible = false;
            mPicture.Location = new Point(22, 28);
            mPicture.Size = new Size(16, 16);
            mPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            mDescription.Location = new Point(42, 28);
            mDescription.Size = new Size(Width - 46, 24);
            mDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.AddRange(new Control[] { mRadio, mText, mPicture, mDescription });
            ResumeLayout(false);
        }

        public uint Priority { get; set; }

        /// <summary>
        /// The option erases what the disk holds.
        /// </summary>
        public bool Destructive { get; set; }

        public string RadioButtonText
        {
            get { return mRadio.Text; }
            set
            {
                mRadio.Text = value;
                mText.Text = value;
            }
        }

        public string RadioButtonDescription
        {
            get { return mDescription.Text; }
            set { mDescription.Text = value; }
        }

        public Image RadioLabelPic
        {
            get { return mPicture.Image; }
            set { mPicture.Image = value; }
        }

        public bool Checked
        {
            get { return mRadio.Checked; }
            set { mRadio.Checked = value; }
        }

        /// <summary>
        /// False shows the option as text without the radio button (it stays checked).
        /// </summary>
        public bool AsRadio
        {
            get { return mAsRadio; }
            set
            {
                mAsRadio = value;
                mRadio.Visible = value;
                mText.Visible = !value;
            }
        }

        private void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            if (mRadio.Checked && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    InfoRadioButtonView other = sibling as InfoRadioButtonView;
                    if (other != null && other != this)
                    {
                        other.Checked = false;
                    }
                }
            }
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }
    }
}
