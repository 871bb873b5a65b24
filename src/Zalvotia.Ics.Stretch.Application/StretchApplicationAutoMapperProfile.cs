using AutoMapper;
using Zalvotia.Ics.Stretch.Platforms;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch
{
    public class StretchApplicationAutoMapperProfile : Profile
    {
        public StretchApplicationAutoMapperProfile()
        {
            CreateMap<StretchRecord, StretchRecordDto>();
            // The torque parts of a detail are not stored, so only the entity's members are checked.
            CreateMap<StretchDetail, StretchDetailDto>(MemberList.Source);
            CreateMap<Platform, PlatformDto>();
        }
    }
}
