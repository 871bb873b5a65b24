using Microsoft.AspNetCore.Mvc.RazorPages;
using Zalvotia.Ics.Stretch.Localization;
using Zalvotia.Ics.Stretch.Wire.Attribute;
using Volo.Abp.IdentityServer.Localization;
using Volo.Abp.Settings;
