using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BririMex.FrameWork.UIControls
{
    /// <summary>
    /// About box of the running application: its product, version and copyright.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            // GetEntryAssembly is null when the process wasn't started from a managed executable,
            // so the assembly holding this form is used instead.
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            AssemblyName name = assembly.GetName();
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));

            Text = "About " + name.Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 120);

            Label info = new Label();
            info.Dock = DockStyle.Fill;
            info.TextAlign = ContentAlignment.MiddleCenter;
            info.Text = name.Name + "\nVersion " + name.Version + (copyright != null ? "\n" + copyright.Copyright : string.Empty);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;

            // Adding the Fill label before the Bottom button puts the label in front in z-order.
            // The button therefore docks first, and the label fills what is left.
            Controls.Add(info);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
