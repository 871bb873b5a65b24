#pragma warning disable 1591

namespace Zalvotia.Ics.Stretch.Web.Pages.Stretch.Record {
    
    
    public partial class DetailModalModel {
    }
}
#pragma warning restore 1591
