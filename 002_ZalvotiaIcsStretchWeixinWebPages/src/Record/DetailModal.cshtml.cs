using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Zalvotia.Ics.Stretch.Stretch;
using Zalvotia.Ics.Stretch.TensiomenryData;
using Volo.Abp.TenantManagement;
using Zalvotia.Ics.Stretch.Platforms;
using Zalvotia.Tormetra.CallCenter.WebApp.Pages;
namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Record
{
    public partial class DetailModalModel : AbpCallCenterManagementPageModel
    {
        public TensiomenryDatumDto detail;
        /// <summary>
        /// Stays null until the fetch assigns it; the view renders a placeholder row while it is
        /// null.
        /// </summary>
        public PlatformDto platForm;
        public StretchDto stretch;
        /// <summary>
        /// The returned task is created unstarted, so the caller must call Start; the view does
        /// this before reading platForm.
        /// </summary>
        public Task
GetPlatForms(Guid platFormId)
        {
            return new Task(async () =>
            {
                platForm = await _platFormService.GetAsync(platFormId);
            });
        }
        /// <summary>
        /// Also returns an unstarted task that needs Start.
        /// </summary>
        public Task
GetStrecth(Guid strechId)
        {
            return new Task(async () =>
            {
                stretch = await _streatchService.GetAsync(strechId);
            });
        }
    }
}
