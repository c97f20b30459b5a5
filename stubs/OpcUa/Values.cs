// Stands in for the OPC UA stack's value and result types (Opc.Ua.StatusCode, StatusCodes, ServiceResult, DataValue,
// NumericRange, RequestType).
using System;

namespace Opc.Ua
{
    public struct StatusCode
    {
        public StatusCode(uint code) { Code = code; }
        public uint Code { get; private set; }
        public static implicit operator StatusCode(uint code) { return new StatusCode(code); }
        public static bool IsBad(StatusCode code) { return (code.Code & 0x80000000) != 0; }
        public override string ToString() { return "0x" + Code.ToString("X8"); }
    }

    public static class StatusCodes
    {
        public const uint Good = 0;
        public const uint BadNodeIdUnknown = 0x80340000;
        public const uint BadAttributeIdInvalid = 0x80350000;
    }

    public class ServiceResult
    {
        public static readonly ServiceResult Good = new ServiceResult(StatusCodes.Good);
        public ServiceResult(StatusCode code) { StatusCode = code; }
        public StatusCode StatusCode { get; private set; }
    }

    public class DataValue
    {
        public object Value { get; set; }
        public StatusCode StatusCode { get; set; }
        public DateTime SourceTimestamp { get; set; }
    }

    public struct NumericRange
    {
        public static readonly NumericRange Empty = new NumericRange();
    }

    public enum RequestType
    {
        Unknown,
        Read,
        Browse
    }
}
