// Stand-in for the DevExpress controls used by the plug-in's dialogs: the pop-up menus of
// DevExpress.XtraBars. A PopupMenu is a ContextMenuStrip; every link to a BarItem gets its own
// menu item, bound to the BarItem, so one BarItem can show in several menus.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>A menu command. Caption, Enabled and Visibility changes reach every menu item linked to it.</summary>
    public class BarItem : Component
    {
        private string caption = string.Empty;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;

        /// <summary>Raised when Caption, Enabled or Visibility changes.</summary>
        internal event EventHandler Changed;

        /// <summary>Raised when a menu item linked to this item is clicked, or by PerformClick.</summary>
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Never hides the item from every menu.</summary>
        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A sub-menu: its links become the drop-down items of each menu item linked to it.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item, false);
        }
    }

    /// <summary>The place of a BarItem in a menu; BeginGroup puts a separator before it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        /// <summary>Raised when links are added or removed.</summary>
        internal event EventHandler Changed;

        internal BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, BarItemLink link)
        {
            base.InsertItem(index, link);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, BarItemLink link)
        {
            base.SetItem(index, link);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A link as the designer writes it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's links; each one added becomes a link of the owner at once.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection links;

        internal LinksInfo(BarItemLinkCollection links)
        {
            this.links = links;
        }

        public void AddRange(IEnumerable<LinkPersistInfo> infos)
        {
            foreach (var info in infos)
                Add(info);
        }

        protected override void InsertItem(int index, LinkPersistInfo info)
        {
            base.InsertItem(index, info);
            links.Add(info.Item, info.BeginGroup);
        }
    }

    /// <summary>The menu item that shows one link: it follows its BarItem and clicks it.</summary>
    internal class BarLinkMenuItem : ToolStripMenuItem
    {
        private readonly BarItem item;

        private BarLinkMenuItem(BarItem item)
        {
            this.item = item;
            item.Changed += OnItemChanged;
            OnItemChanged(item, EventArgs.Empty);
            if (item is BarSubItem subItem)
            {
                subItem.ItemLinks.Changed += OnSubLinksChanged;
                Fill(DropDownItems, subItem.ItemLinks);
            }
        }

        /// <summary>Replaces the items of target with one menu item per link.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links)
        {
            var old = target.Cast<ToolStripItem>().ToArray();
            target.Clear();
            foreach (var item in old)
                item.Dispose();
            foreach (var link in links)
            {
                if (link.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                target.Add(new BarLinkMenuItem(link.Item));
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!(item is BarSubItem))
                item.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                item.Changed -= OnItemChanged;
                if (item is BarSubItem subItem)
                {
                    subItem.ItemLinks.Changed -= OnSubLinksChanged;
                    Fill(DropDownItems, Enumerable.Empty<BarItemLink>());
                }
            }
            base.Dispose(disposing);
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            Text = item.Caption;
            Enabled = item.Enabled;
            Available = item.Visibility != BarItemVisibility.Never;
        }

        private void OnSubLinksChanged(object sender, EventArgs e)
        {
            Fill(DropDownItems, ((BarSubItem)item).ItemLinks);
        }
    }

    /// <summary>A context menu built from links to BarItems.</summary>
    public class PopupMenu : ContextMenuStrip, ISupportInitialize
    {
        public PopupMenu()
        {
            LinksPersistInfo = new LinksInfo(ItemLinks);
            ItemLinks.Changed += (sender, e) => BarLinkMenuItem.Fill(Items, ItemLinks);
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get; set; }

        /// <summary>Raised as the menu opens; setting Cancel keeps it closed.</summary>
        public event CancelEventHandler BeforePopup;

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item, false);
        }

        public void ShowPopup(Point screenPoint)
        {
            Show(screenPoint);
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            BeforePopup?.Invoke(this, e);
            base.OnOpening(e);
        }

        // Links are made as they are added, so there is nothing to defer between these two.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Holds the BarItems of a form; its menus show them.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }

        /// <summary>Links are made as soon as they are added, so there is nothing left to create.</summary>
        public void ForceLinkCreate()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (var item in Items)
                    item.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Where bars would dock; no bars are used, so it stays an empty control.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            TabStop = false;
        }

        public BarManager Manager { get; set; }
    }
}
