using System;
using System.Windows.Forms;

namespace SYBETO.StartupManagement
{
    /// <summary>
    /// Asks for the name of a new profile or the new name of a profile; the mission sets the
    /// captions.
    /// </summary>
    public partial class CreateNewProfileDilaog : Form
    {
        public enum DialogMissions { CreateNewProfile, RenameProfile }

        public CreateNewProfileDilaog(DialogMissions mission)
        {
            InitializeComponent();

            switch (mission)
            {
                case DialogMissions.CreateNewProfile:
                    Text = "Create new profile";
                    lbl_DestinationName.Text = "Name of the new profile:";
                    break;
                case DialogMissions.RenameProfile:
                    Text = "Rename profile";
                    lbl_DestinationName.Text = "New name of the profile:";
                    break;
            }
        }

        public string DestinationName
        {
            get { return txtB_DestinationName.Text; }
            set { txtB_DestinationName.Text = value; }
        }
    }
}
