// Stands in for the lost empty contract type used as the body type of packets that carry no body.
using System;

namespace UQ3MwrPnN12MYDxrfeO
{
    [Serializable]
    internal class DefaultPayload
    {
    }
}
