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
        public PlatformDto platform;
        public StretchRecordDto stretch;
        private readonly IPlatformAppService _platformService;
        private readonly IStretchRecordAppService _stretchService;
        /// <summary>
        /// The view awaits this before reading platform.
        /// </summary>
        public async Task
GetPlatform(Guid platformId)
        {
                platform = await _platformService.GetAsync(platformId);
        }
        /// <summary>
        /// Loads the record into stretch; the caller awaits it.
        /// </summary>
        public async Task
GetStretch(Guid stretchId)
        {
                stretch = await _stretchService.GetAsync(stretchId);
        }
    }
}
