/*
 * Loads a stretch record by the bound Id for super admins, redirecting everyone else, and exposes
 * the record and its pages list to the modal view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Stretch.Localization;
using Zalvotia.Ics.Stretch.Stretch.Records;
using Zalvotia.Ics.Stretch.Web.Pages;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Guids;

namespace Zalvotia.Ics.Stretch.Pages.Stretch.Record;
public class DetailModalModel : StretchPageModel
{
    /// <summary>
    /// SupportsGet lets Id bind on GET requests as well, so OnGetAsync can use it.
    /// </summary>
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    private readonly IGuidGenerator _guidGenerator;

    public DetailModalModel(IGuidGenerator guidGenerator)
    {
        _guidGenerator = guidGenerator;
    }

    public StretchRecordDto detail { get; set; }

    public List<StretchRecordPagesDto> pages { get; set; }

    public async Task OnGetAsync()
    {
        // Callers who are not super admins are redirected, and the method returns before loading,
        // so detail and pages stay null.
        if (!IsSuperAdmin)
        {            
            Response.Redirect("/Access/Index");
            return;
        }

        detail = await _recordAppService.GetAsync(Id);
        // If detail or its Pages is null, pages becomes a one-item list holding a new page whose
        // Id comes from the injected generator.
        pages = detail?.Pages ?? new List<StretchRecordPagesDto>()
            { new StretchRecordPagesDto()
                {
                    Id = _guidGenerator.Create()
                }
            };
    }
}
