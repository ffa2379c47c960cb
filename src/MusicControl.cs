/*
 * Sets the FMOD Studio global parameter named parameterName to initialValue at start;
 * SetParameterValue changes it later.
 */
using UnityEngine;
using FMODUnity; // Don't forget to include the FMOD namespace

public class MusicControl : MonoBehaviour
{
    public string parameterName;
    public float initialValue;

    void Start()
    {
        SetParameterValue(initialValue);
    }

    public void SetParameterValue(float value)
    {
        RuntimeManager.StudioSystem.setParameterByName(parameterName, value);
    }
}
