using System.Reflection;
using System.Windows.Forms;

namespace Pep3IepSystem
{
    /// <summary>
    /// 关于：产品名称、版本、版权和说明，取自程序集的特性。
    /// </summary>
    public class FrmAboutBox : Form
    {
        public FrmAboutBox()
        {
            InitUI();
        }

        /// <summary>
        /// This returns null when the assembly lacks the attribute, so callers fall back with ??.
        /// </summary>
        private static T Attribute<T>() where T : System.Attribute
        {
            return (T)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(T));
        }

        private void InitUI()
        {
            var assembly = Assembly.GetExecutingAssembly();
            // Without a product attribute the assembly name is used, in the title too.
            string product = Attribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;
            Text = "关于 " + product;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 230);

            Controls.Add(new Label { Left = 20, Top = 20, Width = 380, Text = product, Name = "lblProduct" });
            // The version comes from the assembly name, not from a file-version attribute.
            Controls.Add(new Label { Left = 20, Top = 50, Width = 380, Text = "版本 " + assembly.GetName().Version, Name = "lblVersion" });
            Controls.Add(new Label { Left = 20, Top = 80, Width = 380, Text = Attribute<AssemblyCopyrightAttribute>()?.Copyright ?? "", Name = "lblCopyright" });
            Controls.Add(new Label { Left = 20, Top = 110, Width = 380, Height = 60, Text = Attribute<AssemblyDescriptionAttribute>()?.Description ?? "", Name = "lblDescription" });
            // DialogResult.OK closes the form when it is shown with ShowDialog, and AcceptButton
            // lets Enter press it.
            var btnOk = new Button { Left = 310, Top = 185, Width = 90, Height = 30, Text = "确定", DialogResult = DialogResult.OK };
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
