/*
 * Takes meter records bound into the GET handler and keeps them as an array in a public field for
 * the modal page to use.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using Zalvotia.Ics.Stretch.WebApi.Models.User.ClassModels;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Zalvotia.Ics.Stretch.Localization;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Zalvotia.Ics.Stretch.Web.Pages.Stretch.Record
{
    public partial class DetailModalModel : StretchPageModel
    {
        public ResponseModel.MetersRecord[] DataList;

        /// <summary>
        /// The list is filled by model binding from the incoming request.
        /// </summary>
        public void OnGet(List<ResponseModel.MetersRecord> metersRecords)
        {
            // A null list leaves DataList null instead of throwing, so readers must allow for
            // null.
            DataList = metersRecords?.ToArray();

        }
    }
}
