/*
 * Dialog that lets the user pick one overlay item from a list and choose its colour. ShowOptions
 * fills the list and preselects the current item and its colour. On OK it writes the chosen colour
 * into the selected item and returns that item; any other result returns Nothing. The colour
 * panel's background holds the chosen colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mars.Common.Tools;

namespace Mars.inPhoto.Core.Overlay
{
    internal partial class OverlayOptionsForm : Form
    {
        public OverlayOptionsForm()
        {
            InitializeComponent();
            btnChangeColor.Click += OnChangeColorClick;
        }

        private void OnChangeColorClick(object sender, EventArgs e)
        {
            // Only an OK result from the colour dialog changes the colour; a cancel keeps the
            // previous one.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                SelectedColor = colorDialog.Color;
            }
        }

        public object SelectedItem
        {
            get { return itemList.SelectedItem; }
            set { itemList.SelectedItem = value; }
        }
        public Color SelectedColor
        {
            get { return panColor.BackColor; }
            set { panColor.BackColor = value; }
        }

        internal void SetItems(object[] items)
        {
            itemList.Items.AddRange(items);
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public static Maybe<OverlayItem> ShowOptions(OverlayItem[] items, OverlayItem currentItem, string title)
        {
            using (var dlg = new OverlayOptionsForm())
            {
                dlg.SetTitle(title);
                dlg.SetItems(items.ToObjectArray());
                dlg.SelectedItem = currentItem;
                dlg.SelectedColor = currentItem.Color;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return Maybe<OverlayItem>.Nothing;
                }
                // The colour is written to the object the list returns as selected before that
                // object is returned.
                var item = (OverlayItem)dlg.SelectedItem;
                item.Color = dlg.SelectedColor;
                return item;
            }
        }
    }
}
