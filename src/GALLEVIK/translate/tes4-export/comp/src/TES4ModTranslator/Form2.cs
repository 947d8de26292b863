/*
 * Lists the ids of the Class1 items in the caller's own list and lets the user edit each item's
 * translation. PopulateForm2 must run first: it stores the list and selects the first id, which
 * fires the selection handler that fills both text boxes. Edits then write straight into the
 * selected item, so the caller sees them without any copying back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TES4ModTranslator
{
    public partial class Form2 : Form
    {
        //Items being edited: the list that Form1 holds
        private List<Class1> itemList;

        public Form2()
        {
            InitializeComponent();
        }

        public void PopulateForm2(ref List<Class1> list)
        {
            itemList = list;
            listBox1.Items.Clear();
            foreach (Class1 c1 in itemList)
            {
                listBox1.Items.Add(c1.Id);
            }
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Class1 c1 = itemList[listBox1.SelectedIndex];
            originalTextBox.Text = c1.Original;
            contentTextBox.Text = c1.Content;
        }

        private void contentTextBox_TextChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }

            //An edit stores the text and tags the item as translated ("T")
            Class1 c1 = itemList[listBox1.SelectedIndex];
            // Filling the box from the selection handler also fires this handler; the comparison
            // keeps that from tagging an unchanged item as "T".
            if (contentTextBox.Text != c1.Content)
            {
                c1.Content = contentTextBox.Text;
                c1.State = "T";
            }
        }
    }
}
