/*
 * Form for managing stored license keys. It lists every row of the Registrierungsinformation table
 * with its decrypted key, its computer and the values a QLM license object reports for that key.
 * From there the user can activate a new key, deactivate the selected one or, as admin, release
 * its computer. Each action handler ends by calling zeige_Lizenzen, which replaces the shared
 * database context and rebuilds the grid, so both match the database after every change. A
 * successful activation, and a failed license check on closing, both end the application once the
 * form is disposed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;

using QLM;

using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using TELROBEX.ALLEVIO.FormsControlLibrary;

namespace TELROBEX.ALLEVIO
{
  public partial class Registrierung : Form
  {
    /// <summary>
    /// Shared helper for reading the locally stored key, activating a new key and removing a
    /// selected one; used by the constructor and by the activate and deactivate handlers.
    /// </summary>
    LizenzenVerwalten lver = new LizenzenVerwalten();
    private TELROBEX.ALLEVIO.DB_Access.ALLEVIO_SQL_DatabaseEntities contextRegistrierung;
    /// <summary>
    /// Set once from the constructor argument; btnComputernameLoeschen_Click_1 checks it itself,
    /// while the deactivate handler only passes it on to lizenzEntfernen.
    /// </summary>
    private bool isAdmin;


    #region Konstruktoren
    public Registrierung(bool istAdmin)
    {
      InitializeComponent();
      // This first context is replaced by zeige_Lizenzen when Load fires, so later handlers work
      // with the context from the most recent refresh.
      this.contextRegistrierung = TELROBEX.ALLEVIO.DB_Access.ALLEVIO_SQL_DatabaseEntities.New();

      this.isAdmin = istAdmin;

      // InitializeComponent has already wired the TextChanged handler, so a non-empty stored key
      // set here runs lizenzTextBox1_TextChanged_1 and can enable Aktivieren before the form
      // appears.
      lizenzTextBox1.Text = lver.localeLizenz();
    }
    #endregion Konstruktoren

    #region Methoden

    /// <summary>
    /// Diese Methode zeigt alle exestierenden Lizenzen im DataGridView an. 
    /// </summary>
    private void zeige_Lizenzen()
    {
      // A new context per refresh means the rows are loaded anew rather than taken from entities
      // tracked by an earlier context.
      contextRegistrierung = TELROBEX.ALLEVIO.DB_Access.ALLEVIO_SQL_DatabaseEntities.New();

      var lizenzQuery = from lz in contextRegistrierung.Registrierungsinformation
                        select lz;

      if (lizenzQuery != null)
      {
        gv_Lizenzuebersicht.Rows.Clear();

        // Every key is validated against this machine's name, not against the computer stored in
        // the row.
        string PCString = Environment.GetEnvironmentVariable("COMPUTERNAME");

        // One license object is reused for all rows; the feature checks and NumberOfLicenses read
        // after each ValidateLicenseEx call are taken as belonging to that row's key.
        LicenseValidator lic = new LicenseValidator();
        QlmLicenseLib.QlmLicense objLicense = lic.QlmLicense;


        //vorhandene Lizenzen im DataGridView 
        foreach (var item in lizenzQuery)
        {
          // Keys are stored encrypted; the grid shows the decrypted text.
          string schluessel = Secure.Access.Cryptography.DecryptString(item.Lizenz_Schluessel);

          objLicense.ValidateLicenseEx(schluessel , PCString);

          bool variale =  objLicense.IsFeatureEnabledEx(1, 16);
          
          //boolscher Wert zum Aktivistatus ohne Namen der Featureliste:
          bool expert = objLicense.IsFeatureEnabledEx(1, 8);

          // Values go in the grid's column order Lizenz_ID, Schluessel, Computer, GV_Lizenz,
          // Anzahl. When feature 16 of set 1 is enabled the Benutzeranzahl column shows 1,
          // otherwise the license's NumberOfLicenses, for example 5 for a key reporting five
          // licenses.
          if (variale)
          {
            gv_Lizenzuebersicht.Rows.Add(item.Lizenz_ID, schluessel, item.Computername, 
              expert, 1);
          }
          else
          {
            gv_Lizenzuebersicht.Rows.Add(item.Lizenz_ID, schluessel, item.Computername, 
              expert, objLicense.NumberOfLicenses);
          }
        }
      }
    }

    #endregion Methoden

    #region Ereignisse


    /// <summary>
    /// Registrierung-Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Registrierung_Load(object sender, EventArgs e)
    {
      // Fills the grid when the form loads; every action handler rebuilds it again through the
      // same method.
      zeige_Lizenzen();
    }

    /// <summary>
    /// Eingegebene Lizenz Aktivierung
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_Aktivieren_Click(object sender, EventArgs e)
    {
      string error;
      // lizenzAktiviren reports success through its return value and a message through error. In
      // either outcome a non-empty message is shown, after the success notice or before the
      // closing notice.
      if(lver.lizenzAktiviren(lizenzTextBox1.Text,out error))
      {
          //Wenn Lizenz eingegeben ist zeige eine Mitteilung an
          MessageBox.Show("Sie haben eine neue Lizenz aktiviert. Die Anwendung wird nun geschlossen und muss neu gestartet werden.");

          if(error != string.Empty)
          {
              MessageBox.Show(error);
          }
      }
      else
      {
          if (error != string.Empty)
          {
              MessageBox.Show(error);
          }              

          MessageBox.Show("Die Anwendung wird geschlossen.");
      }

      // The application exits after every activation attempt, successful or not, so a new key
      // takes effect only after a restart. Under Mono, Application.Run of the main window ends only
      // when the program is ended outside this dialog's modal loop: the dialog ends its loop and ends
      // the program once the menu has released it (the start ends by itself after the dialog).
      Disposed += delegate { Application.Exit(); };
      Hide();
    }

    /// <summary>
    /// Lizenytextbox Text verändert
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lizenzTextBox1_TextChanged_1(object sender, EventArgs e)
    {
      // IsValid is computed by the LizenzTextBox control; only a valid key turns the text dark
      // green and enables Aktivieren, which the Designer starts disabled.
      if((sender as LizenzTextBox).IsValid)
      {
        (sender as LizenzTextBox).ForeColor = System.Drawing.Color.DarkGreen;
        btn_Aktivieren.Enabled = true;
      }
      else
      {
        (sender as LizenzTextBox).ForeColor = System.Drawing.Color.Black;
        btn_Aktivieren.Enabled = false;
      }
    }

    private void butDeaktivieren_Click_1(object sender, EventArgs e)
    {
       
      // With no row selected nothing is removed, but the grid is still rebuilt.
      if (gv_Lizenzuebersicht.SelectedRows.Count !=0)
      {
          // Reads the hidden Lizenz_ID column, which zeige_Lizenzen fills with the row's database
          // key as its first value.
          int licId = (int)(gv_Lizenzuebersicht.SelectedRows[0].Cells["Lizenz_ID"].Value );

          lver.lizenzEntfernen(licId, isAdmin);
      }
      zeige_Lizenzen();
    }

    /// <summary>
    /// Diese Methode löscht den Computer aus dem Datagridview (Nur für Admins)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnComputernameLoeschen_Click_1(object sender, EventArgs e) 
    {
      LicenseValidator lic = new LicenseValidator();

      // Non-admins, and clicks with no selected row, go straight to the refresh at the end.
      if (isAdmin && gv_Lizenzuebersicht.SelectedRows.Count != 0)
      {
        int lizenz_ID = (int)(gv_Lizenzuebersicht.SelectedRows[0].Cells["Lizenz_ID"].Value);
        string pCName = gv_Lizenzuebersicht.SelectedRows[0].Cells["Computer"].Value.ToString();

        DB_Access.Registrierungsinformation registrierung = contextRegistrierung.Registrierungsinformation.Where(l => l.Lizenz_ID == lizenz_ID).FirstOrDefault();

        if (registrierung != null)
        {
          // CurrentDateTime() runs as an Entity SQL query on the database, so the comparison below
          // uses the database clock rather than the local one.
          DateTime dbTime = contextRegistrierung.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
          
          // A timestamp older than two minutes counts as free. With Zeitstempel 10:00 and database
          // time 10:03, 10:02 < 10:03 holds and the computer is released after one confirmation.
          // At 10:01 the else branch warns that the key is in use.
          if (registrierung.Zeitstempel.AddMinutes(2) < dbTime)
          {
            if (pCName != string.Empty)
            {

              DB_Access.Registrierungsinformation pcNameRegistrieren = contextRegistrierung.Registrierungsinformation.Where(lizenz => lizenz.Lizenz_ID == lizenz_ID).FirstOrDefault();

              DialogResult result = DialogResult.None;

              result = MessageBox.Show("Sie sind im Begriff, den Computer zu entfernen. Möchten Sie dies wirklich tun?",
                                       "Warnung",
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Asterisk);

              if (result == DialogResult.Yes)
              {
                // Clearing the name and setting the timestamp to 1 January 1900 puts the row far
                // outside the two-minute window, so a later removal attempt takes the first
                // branch.
                pcNameRegistrieren.Computername = string.Empty;
                pcNameRegistrieren.Zeitstempel = new DateTime(1900, 1, 1);
                contextRegistrierung.SaveChanges();
              }
            }
          }
          else
          {
            DialogResult result = DialogResult.None;

            result = MessageBox.Show("Der Schlüssel wird zur Zeit von einem Benutzer verwendet. \n" +
                                     "Möchten Sie trotzdem diesen Computernamen löschen?",
                                     "Warnung",
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Asterisk);

            if (result == DialogResult.Yes)
            {
              // With an empty computer name nothing is changed or saved, even after Yes.
              if (pCName != string.Empty)
              {

                DB_Access.Registrierungsinformation pcNameRegistrieren = contextRegistrierung.Registrierungsinformation.Where(lizenz => lizenz.Lizenz_ID == lizenz_ID).FirstOrDefault();

                pcNameRegistrieren.Computername = string.Empty;
                pcNameRegistrieren.Zeitstempel = new DateTime(1900, 1, 1);
                contextRegistrierung.SaveChanges();
              }
            }
          }
        }
      }
        
      // Datagrid refreshen
      zeige_Lizenzen();
    }

    /// <summary>
    /// Diese Methode prüft, ob die Lizenz des angemeldeten Benutzer auch vorhanden ist.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Registrierung_FormClosed(object sender, FormClosedEventArgs e)
    {
      
      LicenseValidator checkLicense = new LicenseValidator();
      bool startFailed = true;
      string errorDuringStart = string.Empty;
      startFailed = true;
      errorDuringStart = string.Empty;
      // Runs on every close, including through Schließen, and checks the license for this
      // machine's name; startFailed and errorDuringStart are passed by ref so the validator can
      // overwrite them.
      bool licenseValid = checkLicense.ValidateLicenseAtStartup(Environment.MachineName, ref startFailed, ref errorDuringStart);
      
      if (startFailed || !licenseValid)
      {
        MessageBox.Show("Sie haben keine gültige Lizenz. Die Anwendung wird geschlossen");
        // The exit is tied to the Disposed event, so it happens after the form is gone rather than
        // inside the closing handler.
        Disposed += delegate { Application.Exit(); };
      }
    }

    private void btnSchlissen_Click(object sender, EventArgs e)
    {
      // Close raises FormClosed, so closing this way also runs the license check in
      // Registrierung_FormClosed.
      this.Close();
    }
   

    #endregion Ereignisse

  }
}
