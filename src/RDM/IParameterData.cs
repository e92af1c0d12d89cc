/*
 * Exposes RDM parameter data as its parameter ID plus read-only bytes.
 */
using System.Collections.ObjectModel;

namespace RDM
{
    public interface IParameterData
    {
        RDMParameterIDEnum ParameterID{get;}
        ReadOnlyCollection<byte> Bytes{get;}
    }
}
