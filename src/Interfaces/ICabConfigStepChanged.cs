/*
 * Exposes two settable callbacks, ConfigStepChanged and StepInto, each receiving a
 * CabConfigStepEnum value.
 */
using System;
using Common.Public.Enums;

namespace Common.Public.Interfaces
{
    public interface ICabConfigStepChanged
    {
        Action<CabConfigStepEnum> ConfigStepChanged { get; set; }
        Action<CabConfigStepEnum> StepInto { get; set; }
    }
}
