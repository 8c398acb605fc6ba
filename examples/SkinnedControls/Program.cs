// Example: seldafen's skinned controls, an hstform holding an hstbutton and an hstcheckbox. The
// form draws its own caption buttons: minimize, maximize/restore and close.
using System;
using System.Drawing;
using System.Windows.Forms;
using seldafen;

static class Program
{
    [STAThread]
    static void Main()
    {
        hstform form = new hstform();
        form.Text = "seldafen";
        form.Size = new Size(320, 200);
        hstbutton button = new hstbutton();
        button.Text = "Press";
        button.Location = new Point(20, 60);
        button.Size = new Size(100, 30);
        hstcheckbox check = new hstcheckbox();
        check.Text = "Pressed";
        check.Location = new Point(20, 110);
        check.Size = new Size(120, 24);
        button.Click += (s, e) => check.Checked = !check.Checked;
        form.Controls.Add(button);
        form.Controls.Add(check);
        Application.Run(form);
    }
}
