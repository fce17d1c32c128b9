/*
 * Finds the settings buttons, their label texts and the three sliders under Bg, and wires each to
 * its SetPanelCtrl handler. The labels are found inside their buttons, so the buttons are looked
 * up first, and FindUI runs before Init writes the FPS label.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings view: frame rate, day and night, effects, going home, quitting, and the light, music
/// and sound sliders.
/// </summary>
public class SetPanelView : MonoBehaviour
{
    public SetPanelManager SetPanelmanager;
    public Text FpsText;
    public Text DayText;
    public Text EffText;
    public Slider LightSlider;
    public Slider MusicSlider;
    public Slider SoundSlider;
    public Button BackBtn;
    public Button QuitBtn;
    public Button FpsBtn;
    public Button DayBtn;
    public Button EffBtn;
    public Button HomeBtn;

    public void Init()
    {
        SetPanelmanager = this.gameObject.GetComponent<SetPanelManager>();
        FindUI();
        EventBind();
        // The label is the text from Tools.StrHin(96) followed by Application.targetFrameRate,
        // e.g. that text then 60; Unity reports -1 when no target rate is set.
        FpsText.text = Tools.StrHin(96) + Application.targetFrameRate;
    }

    public void FindUI()
    {
        BackBtn = transform.Find("Bg/BackBtn").GetComponent<Button>();
        QuitBtn = transform.Find("Bg/QuitBtn").GetComponent<Button>();
        FpsBtn = transform.Find("Bg/FpsBtn").GetComponent<Button>();
        DayBtn = transform.Find("Bg/DayBtn").GetComponent<Button>();
        EffBtn = transform.Find("Bg/EffBtn").GetComponent<Button>();
        HomeBtn = transform.Find("Bg/HomeBtn").GetComponent<Button>();
        // Each label is the Text of its button.
        FpsText = FpsBtn.transform.Find("Text").GetComponent<Text>();
        DayText = DayBtn.transform.Find("Text").GetComponent<Text>();
        EffText = EffBtn.transform.Find("Text").GetComponent<Text>();
        LightSlider = transform.Find("Bg/LightSlider").GetComponent<Slider>();
        MusicSlider = transform.Find("Bg/MusicSlider").GetComponent<Slider>();
        SoundSlider = transform.Find("Bg/SoundSlider").GetComponent<Slider>();
    }

    public void EventBind()
    {
        // All nine listeners target SetPanelctrl, which SetPanelManager.Init adds before this
        // view.
        BackBtn.onClick.AddListener(SetPanelmanager.SetPanelctrl.Back);
        QuitBtn.onClick.AddListener(SetPanelmanager.SetPanelctrl.Quit);
        FpsBtn.onClick.AddListener(SetPanelmanager.SetPanelctrl.FpsC);
        DayBtn.onClick.AddListener(SetPanelmanager.SetPanelctrl.Day);
        EffBtn.onClick.AddListener(SetPanelmanager.SetPanelctrl.SetEff);
        HomeBtn.onClick.AddListener(SetPanelmanager.SetPanelctrl.GoHome);
        // The lambdas throw away the slider's new float value, since the controller's handlers
        // take no arguments.
        LightSlider.onValueChanged.AddListener(value => SetPanelmanager.SetPanelctrl.LightSlider());
        MusicSlider.onValueChanged.AddListener(value => SetPanelmanager.SetPanelctrl.MusicSlider());
        SoundSlider.onValueChanged.AddListener(value => SetPanelmanager.SetPanelctrl.SoundSlider());
    }
}
