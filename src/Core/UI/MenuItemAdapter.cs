/*
 * Wraps a menu item so its submenu can be managed as a collection of adapters. Adding to or
 * clearing Items also adds to or clears the wrapped item's drop-down. MenuItemSeparator wraps a
 * separator, which has no drop-down.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mars.inPhoto.Core.UI
{
	public class MenuItemAdapter
	{
		public MenuItemAdapter(string text, Image image = null, EventHandler onClick = null)
			: this(new ToolStripMenuItem(text, image, onClick))
		{
		}

		protected MenuItemAdapter(ToolStripItem item)
		{
			Item = item;
			// For a separator the cast gives null, so its Items has no owner and must stay empty.
			Items = new ItemCollection(item as ToolStripMenuItem);
		}

		public ToolStripItem Item { get; private set; }

		public Collection<MenuItemAdapter> Items { get; private set; }

		public bool Checked
		{
			// Works only for menu items; on a separator the cast throws.
			get { return ((ToolStripMenuItem)Item).Checked; }
			set { ((ToolStripMenuItem)Item).Checked = value; }
		}

		public void SetItems(IEnumerable<MenuItemAdapter> items)
		{
			Items.Clear();
			foreach (var item in items)
				Items.Add(item);
		}

		private class ItemCollection : Collection<MenuItemAdapter>
		{
			private readonly ToolStripMenuItem owner;

			public ItemCollection(ToolStripMenuItem owner)
			{
				this.owner = owner;
			}

			protected override void InsertItem(int index, MenuItemAdapter item)
			{
				// Inserts at the same index, so adapter order and drop-down order stay equal. Only
				// insert and clear are mirrored, so change Items through Add, Insert, Clear or
				// SetItems.
				base.InsertItem(index, item);
				owner.DropDownItems.Insert(index, item.Item);
			}

			protected override void ClearItems()
			{
				base.ClearItems();
				owner.DropDownItems.Clear();
			}
		}
	}

	public class MenuItemSeparator : MenuItemAdapter
	{
		public MenuItemSeparator()
			: base(new ToolStripSeparator())
		{
		}
	}
}
