/*
 * AutoMapper profile found by the module's AddMaps scan; it declares no mappings.
 */
using AutoMapper;

namespace Zalvotia.Ics.Stretch.WeixinWeb
{
    public class StretchWeixinWebAutoMapperProfile : Profile
    {
        public StretchWeixinWebAutoMapperProfile()
        {

        }
    }
}
