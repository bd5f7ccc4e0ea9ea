/*
 * Builds the borderless start-up form. It reads the product version, product name and assembly
 * description into a splash control placed in the group box. On OK it hides itself and opens the
 * main form, passing itself in.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using SplashAboutScreen;
using System.Reflection;


namespace LandaRa
{
    //Call FrmSplash from Project.Program.cs Main
    public partial class FrmSplash : Form
    {
        public FrmSplash()
        {
            InitializeComponent();

            // Stays empty when the executing assembly carries no description attribute.
            string description = "";
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyDescriptionAttribute descriptionAttribute = assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)
                                                                          .OfType<AssemblyDescriptionAttribute>()
                                                                          .FirstOrDefault();
            if (descriptionAttribute != null)
                description = descriptionAttribute.Description;

            splash sp = new splash( "Version " + Application.ProductVersion, Application.ProductName, description);
            // Top and Left are offsets within the group box, since the control is added to its
            // Controls.
            sp.Top = 19;
            sp.Left = 9;

            gbxSplash.Controls.Add(sp);
        }

        private void btnOkSplash_Click(object sender, EventArgs e)
        {
            try
            {
                //hide this form
                this.Hide();

                //show main form
                FrmMain mainForm = new FrmMain(this);

                mainForm.Show();
            }
            catch (Exception ex)
            {
                // By now this form is already hidden, so a failure here leaves neither form on
                // screen; it is only logged.
                Program.Log("EXCEPTION - btnOkSplash_Click: " + ex.Message);
            }
        }

   }
}
