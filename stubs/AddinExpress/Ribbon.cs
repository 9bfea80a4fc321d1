// Stand-in for Add-in Express ribbon controls (AddinExpress.MSO): plain components holding what the
// add-in sets, with an ordered Controls list a host enumerates to draw the ribbon, and
// PerformClick for the host to raise OnClick; ADXRibbonCommand watches a built-in command by IdMso.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public enum ADXRibbonXControlSize
    {
        ADXRibbonXControlSizeRegular = 0,
        ADXRibbonXControlSizeLarge = 1,
        RibbonXControlSizeLarge = 1
    }

    public enum ADXRibbons
    {
        adxribbonExcelWorkbook = 1,
        msrExcelWorkbook = 1
    }

    public interface IRibbonControl
    {
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    /// <summary>The common base of the ribbon controls; each one adds itself to the container it is made with.</summary>
    public class ADXRibbonCustomControl : Component, IRibbonControl
    {
        public ADXRibbonCustomControl(IContainer container)
        {
            container?.Add(this);
        }

        public event ADXRibbonOnAction_EventHandler OnClick;

        /// <summary>The child controls in the order they were added.</summary>
        public List<ADXRibbonCustomControl> Controls { get; } = new List<ADXRibbonCustomControl>();

        public string Caption { get; set; }

        public string Description { get; set; }

        public string Id { get; set; }

        public string IdMso { get; set; }

        public string ImageMso { get; set; }

        public ImageList ImageList { get; set; }

        /// <summary>The index into ImageList; -1 for none.</summary>
        public int Image { get; set; } = -1;

        public Color ImageTransparentColor { get; set; }

        public ADXRibbons Ribbons { get; set; }

        public ADXRibbonXControlSize Size { get; set; }

        public bool AutoScale { get; set; }

        public bool Visible { get; set; } = true;

        public bool Enabled { get; set; } = true;

        public bool ToggleButton { get; set; }

        public bool Pressed { get; set; }

        public object Tag2 { get; set; }

        public ADXRibbonGroup AsRibbonGroup => this as ADXRibbonGroup;

        public ADXRibbonMenu AsRibbonMenu => this as ADXRibbonMenu;

        /// <summary>Raises OnClick as a click on the ribbon would; a toggle button or check box first takes the new pressed state.</summary>
        public void PerformClick(bool pressed)
        {
            if (ToggleButton || this is ADXRibbonCheckBox)
            {
                Pressed = pressed;
            }
            OnClick?.Invoke(this, new OfficeRibbonControl(), pressed);
        }

        /// <summary>Office's own control, which Add-in Express hands in beside the sender; it is not the Add-in Express control.</summary>
        sealed class OfficeRibbonControl : IRibbonControl
        {
        }
    }

    public class ADXRibbonTab : ADXRibbonCustomControl
    {
        public ADXRibbonTab(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonGroup : ADXRibbonCustomControl
    {
        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonButton : ADXRibbonCustomControl
    {
        public ADXRibbonButton(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonMenu : ADXRibbonCustomControl
    {
        public ADXRibbonMenu(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonSplitButton : ADXRibbonCustomControl
    {
        public ADXRibbonSplitButton(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonCheckBox : ADXRibbonCustomControl
    {
        public ADXRibbonCheckBox(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonMenuSeparator : ADXRibbonCustomControl
    {
        public ADXRibbonMenuSeparator(IContainer container) : base(container)
        {
        }
    }

    /// <summary>Watches the host's built-in command IdMso: the host raises OnClick when that command is used.</summary>
    public class ADXRibbonCommand : ADXRibbonCustomControl
    {
        public ADXRibbonCommand(IContainer container) : base(container)
        {
        }
    }
}
