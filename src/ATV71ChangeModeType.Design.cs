/*
 * Builds a dialog with two radio buttons whose text and placement come from the form's resources,
 * and releases the designer container when the dialog is disposed; the checked button is set from
 * user data and read back when the dialog is validated.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GUILibraryInterfaces.DialogBox;

namespace ATV71ChangeModeType
{
    public partial class ATV71ChangeModeType
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton radioBtnStandard;
        private System.Windows.Forms.RadioButton radioBtnExpert;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATV71ChangeModeType));
            this.radioBtnStandard = new System.Windows.Forms.RadioButton();
            this.radioBtnExpert = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioBtnStandard
            // 
            resources.ApplyResources(this.radioBtnStandard, "radioBtnStandard");
            this.radioBtnStandard.Name = "radioBtnStandard";
            this.radioBtnStandard.TabStop = true;
            this.radioBtnStandard.UseVisualStyleBackColor = true;
            // 
            // radioBtnExpert
            // 
            resources.ApplyResources(this.radioBtnExpert, "radioBtnExpert");
            this.radioBtnExpert.Name = "radioBtnExpert";
            this.radioBtnExpert.TabStop = true;
            this.radioBtnExpert.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioBtnExpert);
            this.Controls.Add(this.radioBtnStandard);
            this.DialogBoxStyle = GUILibraryInterfaces.DialogBox.DialogBoxStyle.DialogBoxStandard;
            this.Name = "ChangeModeType";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.STANDARD;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.STANDARD;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.STANDARD;
            this.Controls.SetChildIndex(this.radioBtnStandard, 0);
            this.Controls.SetChildIndex(this.radioBtnExpert, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
