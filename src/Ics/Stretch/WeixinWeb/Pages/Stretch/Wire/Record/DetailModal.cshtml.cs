/*
 * Page model for a modal whose GET handler takes an optional OK_NG value from the request and
 * keeps it on the page, alongside an Id that model binding fills from the request.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Zalvotia.Ics.Stretch.Wire;
using Zalvotia.Ics.Stretch.Wire.Attribute;
using Zalvotia.Ics.Stretch.Wire.Record;
using Volo.Abp.BackgroundJobs;
using Volo.Abp.Uow;
using Zalvotia.Ics.Stretch.Localization;
using Volo.Abp.IdentityServer.Localization;
using Zalvotia.Ics.Stretch.Records;
using Volo.Abp.Data;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Stretch;
using Zalvotia.Ics.Stretch.Settings;
using Zalvotia.Ics.Stretch.SetModel;
using Zalvotia.Ics.Stretch.Attribute;
using Volo.Abp.Settings;

namespace Ics.Stretch.WeixinWeb.Pages.Stretch.Wire.Record
{
    public class DetailModalModel : StretchPageModel
    {
        /// <summary>
        /// SupportsGet lets model binding fill Id on GET requests as well, and the private getter
        /// means only this class can read it.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid Id { private get; set; }

        public bool ShowQualifiedOnly { get; set; }


        public bool DoesAllRecordPass { get; set; }
        /// <summary>
        /// Null means the request carried no OK_NG value; true or false come from the GET handler's
        /// parameter.
        /// </summary>
        public Boolean? OK_NG { get; set; } = null;

        public DetailModalModel()
        {

        }

        /// <summary>
        /// This parameter shadows the OK_NG property, so it is copied into the property.
        /// </summary>
        public async Task OnGetAsync(Boolean? OK_NG)
        {
            this.OK_NG = OK_NG;
        }


    }
}
