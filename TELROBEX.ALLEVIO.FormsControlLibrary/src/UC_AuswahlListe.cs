/*
 * Lets the user pick strings from a drop-down button into a list box and take them out again,
 * under a title label. The DropDownItems setter fills the drop-down from a string list. Choosing
 * an entry moves it from the drop-down into lbZugeordnet, and the remove button moves the selected
 * entry back. Each move raises PropertyChanged with the name ZugeordneteAttribute, then ItemAdded
 * or ItemRemoved with the moved text. DropDownOpening is passed on to subscribers each time the
 * menu opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_AuswahlListe : UserControl
    {
        #region [Attribute]

        /// <summary>
        /// Carries the text of the item that was added or removed.
        /// </summary>
        public class MessageEventArgs : EventArgs
        {
            public String Message { get; private set; }

            public MessageEventArgs(String message)
            {
                Message = message;
            }
        }

        #endregion


        #region [Ereignisse]

        /// <summary>
        /// Raised after the list box has changed, with the moved item's text as Message.
        /// </summary>
        public event Action<object, MessageEventArgs> ItemAdded;
        public event Action<object, MessageEventArgs> ItemRemoved;
        public event Action<object,EventArgs> DropDownOpening;
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so the call uses the subscribers
        /// seen at the check.
        /// </summary>
        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        protected void OnItemAdded(String name)
        {
            if (ItemAdded != null)
            {
                ItemAdded(this, new MessageEventArgs(name));
            }
        }

        protected void OnItemRemoved(String name)
        {
            if (ItemRemoved != null)
            {
                ItemRemoved(this, new MessageEventArgs(name));
            }
        }

        protected void OnDropDownOpening()
        {
            if (DropDownOpening != null)
            {
                DropDownOpening(this,new EventArgs());
            }
        }

        #endregion

        #region [Eigenschaften]
        /// <summary>
        /// These three are read-only pass-throughs to the label and tool strip built in
        /// InitializeComponent; with no setters, the title's look is fixed there.
        /// </summary>
        [Description("Hier können die auswählbaren Attribute abgefragt werden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font TitleFont
        {
            get { return Titel.Font; }
        }

        [Description("Hier können die auswählbaren Attribute abgefragt werden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TitleBackColor
        {
            get { return tspAuswahl.BackColor; }
        }

        [Description("Hier können die auswählbaren Attribute abgefragt werden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TitleForeColor
        {
            get { return tspAuswahl.ForeColor; }
        }

        public String Title { get { return Titel.Text; } set { Titel.Text = value; } }

        /// <summary>
        /// Backing list for DropDownItems; adding and removing items in the UI changes only the
        /// drop-down entries, never this list.
        /// </summary>
        private List<String> auswahlAttribute = new List<String>();

        /// <summary>
        /// Returns the list box's live collection, so entries added through it from outside appear
        /// directly without raising ItemAdded or PropertyChanged.
        /// </summary>
        [Description("Hier können die zugeordneten Attribute abgefragt werden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public ListBox.ObjectCollection Items
        {
            get { return lbZugeordnet.Items; }
        }

        [Description("Hier können die auswählbaren Attribute abgefragt werden"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public List<String> DropDownItems
        {
            get
            {
                return auswahlAttribute;
            }
            // Keeps the passed list by reference and rebuilds the drop-down from it; later changes
            // to that list do not reach the drop-down until the setter runs again.
            set
            {
                auswahlAttribute = value;
                // Clearing first removes entries left from earlier assignments, so the drop-down
                // holds exactly the new list, duplicates included.
                ddHinzufügen.DropDownItems.Clear();
                foreach (String item in auswahlAttribute)
                {
                    ddHinzufügen.DropDownItems.Add(item);
                }
            }
        }

        #endregion

        public UC_AuswahlListe()
        {
            InitializeComponent();
            // Runs the setter with the initially empty list, so the drop-down starts with no
            // entries.
            DropDownItems = auswahlAttribute;
        }

        #region [Methoden]
        /// <summary>
        /// Moves the clicked text from the drop-down into the list box.
        /// </summary>
        private void ddHinzufügen_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            String item = e.ClickedItem.Text;
            // The entry leaves the drop-down even when the list box already holds that text; in
            // that case no event is raised.
            ddHinzufügen.DropDownItems.Remove(e.ClickedItem);

            if (!lbZugeordnet.Items.Contains(item))
            {
                lbZugeordnet.Items.Add(item);
                OnPropertyChanged("ZugeordneteAttribute");
                OnItemAdded(item);
            }
        }

        private void tspbEntfernen_Click(object sender, EventArgs e)
        {
            if (lbZugeordnet.SelectedItem != null)
            {
                String item = lbZugeordnet.SelectedItem.ToString();
                // Removes the first list box entry equal to the selected text.
                lbZugeordnet.Items.Remove(item);

                // Add to Dropdown again
                if (!ddHinzufügen.DropDownItems.ContainsKey(item))
                {
                    ddHinzufügen.DropDownItems.Add(item);
                }

                // Events fire only when an item was selected; with nothing selected the click does
                // nothing.
                OnPropertyChanged("ZugeordneteAttribute");
                OnItemRemoved(item);
            }
        }

        #endregion

        /// <summary>
        /// Passes the drop-down's opening on to DropDownOpening subscribers before the menu is
        /// shown, with this control as sender.
        /// </summary>
        private void ddHinzufügen_DropDownOpening(object sender, EventArgs e)
        {
            OnDropDownOpening();
        }        
    }
}
