// Stand-in for the FormSerialisation library (not served): writes the input state of a control tree to an
// XML file and reads it back; written from the two calls the program makes (save and restore a search mask).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FormSerialisation
{
    /// <summary>
    /// Saves text boxes, combo boxes, check and radio buttons, date pickers, numeric fields and the cells of
    /// unbound grids, each under the path of control names from the root control.
    /// </summary>
    public static class FormSerializer
    {
        public static void Serialise(Control c, string xmlFileName)
        {
            string ordner = Path.GetDirectoryName(Path.GetFullPath(xmlFileName));
            Directory.CreateDirectory(ordner);
            XmlWriterSettings einstellungen = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(xmlFileName, einstellungen))
            {
                w.WriteStartElement("ChildControls");
                schreibe(w, c, string.Empty);
                w.WriteEndElement();
            }
        }

        public static void Deserialise(Control c, string xmlFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFileName);
            Dictionary<string, Control> controls = new Dictionary<string, Control>();
            sammle(c, string.Empty, controls);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Control"))
            {
                Control ctl;
                if (controls.TryGetValue(e.GetAttribute("Path"), out ctl))
                    lese(e, ctl);
            }
        }

        private static void sammle(Control parent, string pfad, Dictionary<string, Control> controls)
        {
            foreach (Control child in parent.Controls)
            {
                string p = pfad + "/" + child.Name;
                if (!string.IsNullOrEmpty(child.Name) && !controls.ContainsKey(p))
                    controls.Add(p, child);
                sammle(child, p, controls);
            }
        }

        private static void schreibe(XmlWriter w, Control parent, string pfad)
        {
            foreach (Control child in parent.Controls)
            {
                string p = pfad + "/" + child.Name;
                if (!string.IsNullOrEmpty(child.Name))
                {
                    Action<XmlWriter> inhalt = null;
                    if (child is CheckBox)
                        inhalt = x => x.WriteAttributeString("Checked", ((CheckBox)child).Checked.ToString());
                    else if (child is RadioButton)
                        inhalt = x => x.WriteAttributeString("Checked", ((RadioButton)child).Checked.ToString());
                    else if (child is ComboBox)
                        inhalt = x => { x.WriteAttributeString("SelectedIndex", ((ComboBox)child).SelectedIndex.ToString(CultureInfo.InvariantCulture)); x.WriteAttributeString("Text", child.Text); };
                    else if (child is DateTimePicker)
                        inhalt = x => x.WriteAttributeString("Value", ((DateTimePicker)child).Value.ToString("o", CultureInfo.InvariantCulture));
                    else if (child is NumericUpDown)
                        inhalt = x => x.WriteAttributeString("Value", ((NumericUpDown)child).Value.ToString(CultureInfo.InvariantCulture));
                    else if (child is TextBoxBase)
                        inhalt = x => x.WriteAttributeString("Text", child.Text);
                    else if (child is DataGridView && ((DataGridView)child).DataSource == null)
                        inhalt = x => schreibeGrid(x, (DataGridView)child);

                    if (inhalt != null)
                    {
                        w.WriteStartElement("Control");
                        w.WriteAttributeString("Path", p);
                        w.WriteAttributeString("Type", child.GetType().Name);
                        inhalt(w);
                        w.WriteEndElement();
                    }
                }
                schreibe(w, child, p);
            }
        }

        private static void schreibeGrid(XmlWriter w, DataGridView grid)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                w.WriteStartElement("Row");
                foreach (DataGridViewCell cell in row.Cells)
                {
                    w.WriteStartElement("Cell");
                    if (cell.Value != null && cell.Value != DBNull.Value)
                        w.WriteAttributeString("Value", Convert.ToString(cell.Value, CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        private static void lese(XmlElement e, Control ctl)
        {
            if (ctl is CheckBox)
                ((CheckBox)ctl).Checked = bool.Parse(e.GetAttribute("Checked"));
            else if (ctl is RadioButton)
                ((RadioButton)ctl).Checked = bool.Parse(e.GetAttribute("Checked"));
            else if (ctl is ComboBox)
            {
                ComboBox cb = (ComboBox)ctl;
                int index = int.Parse(e.GetAttribute("SelectedIndex"), CultureInfo.InvariantCulture);
                if (index >= 0 && index < cb.Items.Count)
                    cb.SelectedIndex = index;
                else if (cb.DropDownStyle != ComboBoxStyle.DropDownList)
                    cb.Text = e.GetAttribute("Text");
            }
            else if (ctl is DateTimePicker)
                ((DateTimePicker)ctl).Value = DateTime.Parse(e.GetAttribute("Value"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            else if (ctl is NumericUpDown)
                ((NumericUpDown)ctl).Value = decimal.Parse(e.GetAttribute("Value"), CultureInfo.InvariantCulture);
            else if (ctl is TextBoxBase)
                ctl.Text = e.GetAttribute("Text");
            else if (ctl is DataGridView && ((DataGridView)ctl).DataSource == null)
            {
                DataGridView grid = (DataGridView)ctl;
                grid.Rows.Clear();
                foreach (XmlElement r in e.SelectNodes("Row"))
                {
                    List<object> werte = new List<object>();
                    foreach (XmlElement cell in r.SelectNodes("Cell"))
                        werte.Add(cell.HasAttribute("Value") ? cell.GetAttribute("Value") : null);
                    grid.Rows.Add(werte.ToArray());
                }
            }
        }
    }
}
