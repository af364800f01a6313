using System.Windows.Forms;

namespace CustomerDataUpdation
{
    /// <summary>
    /// The modal "please wait" form shown while a background worker runs. The worker's completion
    /// handler disposes it, which ends ShowDialog.
    /// </summary>
    public partial class Loading : Form
    {
        public Loading()
        {
            InitializeComponent();
            // The workers write to label2 through Invoke, which needs the window handle even
            // before ShowDialog has shown the form.
            CreateHandle();
        }

        /// <summary>
        /// Closes the form before it is disposed, so that Mono, like Windows, gives the other forms
        /// back their input when the modal dialog ends.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
