/*
 * Backs a Razor Pages modal that loads no data of its own and only overrides GetRouterTag to
 * supply a tag from a shared constant.
 */
using Zalvotia.Ics.Stretch.WeixinWeb.Pages.Base.Modals;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Microsoft.AspNetCore.Mvc.Localization;
using System.Security.Claims;
using Zalvotia.Ics.Stretch.Stretch.Models;
using Zalvotia.Ics.Stretch.Stretch.ViewModels;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Caching;
using Zalvotia.Ics.Stretch.WeixinStatics;
using Zalvotia.Ics.Stretch.WeixinWeb;
using Zalvotia.Ics.Stretch.ApiClient.RemoteServices.StretchPredictServices.Dtos.Weixin.Client;
using Zalvotia.Ics.Stretch.WeixinStatics.Util;
using Zalvotia.Ics.Stretch.StaticDic;
using Zalvotia.Ics.Stretch.Towels;

namespace Zalvotia.Ics.Stretch.WeixinWeb.Pages.Stretch.Records.StretchRecord
{
    public class DetailModalModel : ClientModalModel
    {

        /// <summary>
        /// Takes no parameters, so nothing is injected into this model.
        /// </summary>
        public DetailModalModel
            (

            )
        {
        }

        public override string GetRouterTag()
        {
            // The tag is a constant under Pages.Stretch.Records, so changing it there changes what
            // this override returns.
            return Pages.Stretch.Records.ModalRouterTag;
        }

        /// <summary>
        /// The handler is empty, so a GET request does no loading here.
        /// </summary>
        public async Task OnGetAsync()
        {

        }
    }

}
