/*
 * Implementers return a base class Type through GetRegisteredComponentBaseClassType.
 */
using System;
using UnityEngine;

namespace ClockStone
{
    public interface IRegisteredComponent
    {
        Type GetRegisteredComponentBaseClassType();
    }
}
