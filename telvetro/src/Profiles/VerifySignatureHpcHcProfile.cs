/*
 * Sets up an AutoMapper map from the combined HPC and health-card signature result to its verify
 * model. It copies SAM ID, hospital ID, client random, both card IDs and ID numbers, and the
 * signature, each from the same-named source property.
 */
using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Models;

namespace telvetro.Profiles
{
    public class VerifySignatureHpcHcProfile : Profile
    {
        public VerifySignatureHpcHcProfile()
        {
            CreateMap<SignatureHpcHcV1ResultModel, VerifySignatureHpcHcModel>()
                .ForMember(desc => desc.SamId, op => op.MapFrom(src => src.SamId))
                .ForMember(desc => desc.HospitalId, op => op.MapFrom(src => src.HospitalId))
                .ForMember(desc => desc.ClientRandom, op => op.MapFrom(src => src.ClientRandom))
                .ForMember(desc => desc.HcId, op => op.MapFrom(src => src.HcId))
                .ForMember(desc => desc.HcIdNo, op => op.MapFrom(src => src.HcIdNo))
                .ForMember(desc => desc.HpcId, op => op.MapFrom(src => src.HpcId))
                .ForMember(desc => desc.HpcIdNo, op => op.MapFrom(src => src.HpcIdNo))
                .ForMember(desc => desc.Signature, op => op.MapFrom(src => src.Signature));
        }
    }
}
