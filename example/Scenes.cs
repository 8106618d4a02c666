/*
 * Builds each scene's objects as the engine loads it, and keeps that scene's buttons in a table
 * from method name to the script call and the object that must be present for it. Build runs after
 * Engine.Load has removed every object, so it empties the table first. Add fills the table by
 * reflection, and Press checks it before calling. Every scene gets the toast and a host object
 * carrying the scene loader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, written in code since scene files are not: each is built when the engine loads it by name,
/// and its buttons call the scripts' public methods while the object that shows them is in the scene and active.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each name is a part shop scene, and all but Case also name a workshop object called part +
    /// "Object".
    /// </summary>
    static readonly string[] Parts = { "CPU", "VideoCard", "MotherBoard", "RAM", "Data", "Cooler", "Case", "PowerBlock" };
    static readonly Dictionary<string, (GameObject shownBy, Action press)> buttons = new Dictionary<string, (GameObject, Action)>();

    public static void Build(string scene)
    {
        buttons.Clear();
        var host = new GameObject("Scene");
        var loader = host.AddComponent<SceneManagerV1>();
        var toast = new GameObject("Toast");
        toast.transform.localPosition = new Vector3(0, -350, 0);
        new GameObject("ToastText").AddComponent<Text>();
        Add(toast, toast.AddComponent<ToastManagerV1>(), "PressClose");

        if (scene == "Start")
        {
            BuildWorkshop(host);
        }
        else if (scene == "Market")
        {
            foreach (var part in Parts)
                Add(host, loader, "Press" + part + "Scene");
            Add(host, loader, "PressStartScene");
        }
        else
        {
            var market = host.AddComponent<MarketManagerV3>();
            // A part shop's buttons are the shop script's public methods prefixed with the scene
            // name: scene CPU picks CPU_High and any other CPU_ method.
            foreach (var method in typeof(MarketManagerV3).GetMethods().Where(m => m.Name.StartsWith(scene + "_")))
                Add(host, market, method.Name);
            Add(host, loader, "PressMarketScene");
        }
    }

    static void BuildWorkshop(GameObject host)
    {
        var controller = host.AddComponent<ControllerV2>();
        // Only the controller's own public instance fields are filled. Sprite fields get a blank
        // sprite of the field's name; every other field gets a new Image object of that name,
        // which the click buttons below find.
        foreach (var field in typeof(ControllerV2).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(controller, new Sprite(field.Name));
            }
            else
            {
                var gameObject = new GameObject(field.Name);
                gameObject.AddComponent<Image>();
                field.SetValue(controller, gameObject);
            }
        }
        controller.RateMenu.active = false;
        foreach (var name in new[] { "Case_Up", "Case_Down", "Case_Cap", "OneStar", "TwoStar", "ThreeStar", "FourStar", "FiveStar" })
            new GameObject(name).AddComponent<Image>();
        new GameObject("MoneyField").AddComponent<Text>();

        foreach (var part in Parts.Where(p => p != "Case"))
            Add(GameObject.Find(part + "Object"), controller, "Click" + part);
        foreach (var button in new[] { "ClickOneStar", "ClickTwoStar", "ClickThreeStar", "ClickFourStar", "ClickFiveStar", "PressButtonRateOnMenu", "PressButtonNoThanks" })
            Add(controller.RateMenu, controller, button);
        foreach (var button in new[] { "PressButtonMarket", "PressButtonAchievments", "PressButtonRateUs" })
            Add(host, controller, button);
    }

    /// <summary>
    /// A later Add for the same name replaces the earlier entry. The method must be public,
    /// parameterless and return void, or the delegate cannot be made.
    /// </summary>
    static void Add(GameObject shownBy, MonoBehaviour script, string method) =>
        buttons[method] = (shownBy, script.GetType().GetMethod(method).CreateDelegate<Action>(script));

    /// <summary>Presses the button as a player would; false when this scene does not show it.</summary>
    public static bool Press(string button)
    {
        // A button is refused when its object is hidden, as the rate menu is until opened, or
        // removed, as a part's object is once fitted.
        if (!buttons.TryGetValue(button, out var b) || !b.shownBy.active || !Engine.Objects.Contains(b.shownBy))
            return false;
        b.press();
        return true;
    }
}
