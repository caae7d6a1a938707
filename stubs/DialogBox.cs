// Stand-in for the host framework that loads this plug-in: the base of its dialog boxes.
using System.Drawing;
using System.Windows.Forms;

using GUILibraryInterfaces.Common;

namespace GUILibraryInterfaces.Common
{
    /// <summary>
    /// Binds a widget's property to a device attribute.
    /// </summary>
    public class PropertyModel
    {
        public enum OperationValue
        {
            STANDARD
        }

        public string AttributeName { get; set; }

        public string AttributeType { get; set; }

        public OperationValue Operation { get; set; }
    }
}

namespace GUILibraryInterfaces.DialogBox
{
    public enum DialogBoxStyle
    {
        DialogBoxStandard
    }

    /// <summary>
    /// A dialog box with OK and Cancel buttons; OK validates the dialog before closing it.
    /// </summary>
    public class PSDialogBoxStandard : Form
    {
        public PSDialogBoxStandard()
        {
            ClientSize = new Size(260, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Button ok = new Button { Text = "OK", Location = new Point(92, 95), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "Cancel", Location = new Point(173, 95), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) =>
            {
                ValidateDialog();
                DialogResult = DialogResult.OK;
            };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DialogBoxStyle DialogBoxStyle { get; set; }

        public PropertyModel PSBackColor { get; } = new PropertyModel();

        public PropertyModel PSVisible { get; } = new PropertyModel();

        public PropertyModel PSWidgetIdentifer { get; } = new PropertyModel();

        public object Result { get; private set; }

        public virtual void SetUserData(params object[] userData)
        {
            Result = userData;
        }

        protected virtual bool ValidateDialog()
        {
            return true;
        }
    }
}
