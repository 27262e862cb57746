// Stand-in for DevExpress (not the real library): DevExpress.XtraVerticalGrid.Blending.XtraVertGridBlending.
// Alpha blending of grid colours is not done here; the component only exists for the designer code.
namespace DevExpress.XtraVerticalGrid.Blending {
    using System.ComponentModel;

    public class XtraVertGridBlending : Component {
    }
}
