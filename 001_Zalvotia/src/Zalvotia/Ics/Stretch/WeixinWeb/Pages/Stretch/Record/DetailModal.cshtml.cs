using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Zalvotia.Ics.Stretch.Platforms;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;
namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Record
{
    public partial class DetailModalModel : StretchPageModel
    {
        /// <summary>
        /// Stays null until the fetch assigns it; the view renders a placeholder row while it is
        /// null.
        /// </summary>
        public PlatformDto platForm;
        public StretchRecordDto stretch;
        private readonly IPlatformAppService _platFormService;
        private readonly IStretchRecordAppService _streatchService;
        /// <summary>
        /// The view awaits this before reading platForm.
        /// </summary>
        public async Task
GetPlatForms(Guid platFormId)
        {
                platForm = await _platFormService.GetAsync(platFormId);
        }
        /// <summary>
        /// Loads the record into stretch; the caller awaits it.
        /// </summary>
        public async Task
GetStrecth(Guid strechId)
        {
                stretch = await _streatchService.GetAsync(strechId);
        }
    }
}
