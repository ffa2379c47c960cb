// Stand-in for FMOD Studio's Unity integration, which can't be had here: the Studio system keeps
// each global parameter's value and reports each change, as a player would hear the music follow it.
using System.Collections.Generic;
using UnityEngine;

namespace FMODUnity
{
    public static class RuntimeManager
    {
        public static readonly StudioSystem StudioSystem = new StudioSystem();
    }

    public class StudioSystem
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public void setParameterByName(string name, float value)
        {
            parameters[name] = value;
            Engine.Report(System.FormattableString.Invariant($"fmod: {name} = {value}"));
        }

        public void getParameterByName(string name, out float value) => parameters.TryGetValue(name, out value);
    }
}
