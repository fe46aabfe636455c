/*
 * Sets up an AutoMapper map from the health-card signature result to the verify-signature model.
 * It copies the SAM ID, hospital ID, client random, card ID, card ID number and signature
 * one-to-one, with each field mapped from the same-named source property.
 */
using AutoMapper;
using sydera6803s01.Commands.Hc;
using sydera6804s01.Models;

namespace telvetro.Profiles
{
    public class VerifySignatureHcProfile : Profile
    {
        public VerifySignatureHcProfile()
        {
            CreateMap<SignatureHcV1ResultModel, VerifySignatureHcModel>()
                .ForMember(desc => desc.SamId, op => op.MapFrom(src => src.SamId))
                .ForMember(desc => desc.HospitalId, op => op.MapFrom(src => src.HospitalId))
                .ForMember(desc => desc.ClientRandom, op => op.MapFrom(src => src.ClientRandom))
                .ForMember(desc => desc.HcId, op => op.MapFrom(src => src.HcId))
                .ForMember(desc => desc.HcIdNo, op => op.MapFrom(src => src.HcIdNo))
                .ForMember(desc => desc.Signature, op => op.MapFrom(src => src.Signature));

        }
    }
}
