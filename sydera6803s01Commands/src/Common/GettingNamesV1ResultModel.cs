/*
 * Holds a list of names as a V1ResultModel result; the list given to the constructor is stored and
 * exposed by reference, not copied.
 */
using System.Collections.Generic;
using sydera6803s01.Common;
using MediatR;

namespace sydera6803s01.Commands.Common
{
    public class GettingNamesV1ResultModel : V1ResultModel
    {
        private readonly IList<string> _names;
        public GettingNamesV1ResultModel(IList<string> names)
        {
            _names = names;
        }
        public IList<string> Names => _names;


    }
}
