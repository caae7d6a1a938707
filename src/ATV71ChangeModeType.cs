using System.Windows.Forms;

using GUILibraryInterfaces.DialogBox;

namespace ATV71ChangeModeType
{
    /// <summary>
    /// Dialog box allowing to choose between the Standard and the Expert mode.
    /// </summary>
    public partial class ATV71ChangeModeType: PSDialogBoxStandard
    {
        public ATV71ChangeModeType()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

        }

        /// <summary>
        /// Sets user data
        /// </summary>
        public override void SetUserData(params object[] userData)
        {
            // userData[0] must be a boxed bool, true for standard mode; an empty array or any
            // other type throws.
            bool isStandard = (bool)userData[0];
            if (isStandard)
            {
                this.radioBtnStandard.Checked = true;
            }
            else
            {
                this.radioBtnExpert.Checked = true;
            }
            base.SetUserData(userData);
        }

        protected override bool ValidateDialog()
        {
            bool retValue = false;
            // True means standard; expert or no selection gives false, which is written into
            // Result[0], so Result must already be an object array.
            if (this.radioBtnStandard.Checked == true && this.radioBtnExpert.Checked == false)
            {
                retValue = true;
            }

            ((object[])this.Result)[0] = retValue;

            return retValue;
        }
    }
}
