/*
 * A user control that pairs a status label with a progress bar and exposes both to the designer as
 * StatusText and Progress.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenbenix.SolviVel.Backup.Shared
{
    public partial class ucProgress : UserControl
    {
        public ucProgress()
        {
            InitializeComponent();
        }

        #region properties
        [DefaultValue("Processando...")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string StatusText
        {
            get { return lblStatus.Text; }
            // The label auto-sizes, so long text widens it.
            set { lblStatus.Text = value; }
        }

        [DefaultValue(0)]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Progress
        {
            get { return pgbProgress.Value; }
            // The value is passed straight to ProgressBar.Value, which throws outside its Minimum
            // to Maximum range (0 to 100 unless changed).
            set { pgbProgress.Value = value; }
        }
        #endregion
    }
}
