namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// There are no comments for Benutzer_Allgemein_Rollen in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Benutzer_Allgemein_Rollen")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Benutzer_Allgemein_Rollen : Benutzer_Rollen
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Benutzer_Allgemein_Rollen object.
        /// </summary>
        /// <param name="user_Rollen_ID">Initial value of the User_Rollen_ID property.</param>
        /// <param name="rollen_ID">Initial value of the Rollen_ID property.</param>
        /// <param name="benutzer_ID">Initial value of the Benutzer_ID property.</param>
        public static Benutzer_Allgemein_Rollen CreateBenutzer_Allgemein_Rollen(global::System.Int32 user_Rollen_ID, global::System.Int32 rollen_ID, global::System.Int32 benutzer_ID)
        {
            // This type adds no properties of its own; it only fixes the concrete kind of role
            // assignment in the model's inheritance from Benutzer_Rollen.
            Benutzer_Allgemein_Rollen benutzer_Allgemein_Rollen = new Benutzer_Allgemein_Rollen();
            // Setting the key through the base setter goes through its equality guard, so a zero
            // key on a new object raises no change event.
            benutzer_Allgemein_Rollen.User_Rollen_ID = user_Rollen_ID;
            benutzer_Allgemein_Rollen.Rollen_ID = rollen_ID;
            benutzer_Allgemein_Rollen.Benutzer_ID = benutzer_ID;
            return benutzer_Allgemein_Rollen;
        }

        #endregion

    }
}
