using UnityEngine;

/// <summary>
/// A make-mode button and the values Optim_Make gives it.
/// </summary>
public class Mode4_Button : MonoBehaviour
{
    public Mode4_TypeBtn type;
    public int NUM;
    public int settingsNum;
    public bool isNeedEnableAdditionalSettings;
}

public enum Mode4_TypeBtn
{
}
