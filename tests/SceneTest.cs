/*
 * Base for the menu tests: the constructor leaves any Photon room and builds a new main-menu
 * scene, and the helpers drive steps, capture console output, count Animator triggers and measure
 * camera distance. Parallel test runs are turned off because the scene, the clock and the console
 * are all shared static state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new main-menu scene built by the example, out of any Photon room.
/// </summary>
public abstract class SceneTest
{
    protected readonly UIManager ui;

    protected SceneTest()
    {
        if (PhotonNetwork.inRoom) PhotonNetwork.LeaveRoom(true);
        // Build runs after the room is left, so every test starts outside any room.
        ui = MainMenuScene.Build();
    }

    protected static void Steps(params string[] steps) => Array.ForEach(steps, MainMenuScene.Step);

    protected static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        // Console output is restored in finally even if the action throws, so later tests print
        // normally.
        try { action(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    /// <summary>
    /// Counts every recorded trigger with this exact name on the panel's Animator.
    /// </summary>
    protected static int Triggers(GameObject panel, string trigger) => panel.GetComponent<Animator>().triggers.FindAll(t => t == trigger).Count;

    protected float CameraDistanceTo(GameObject spot) => Vector3.Distance(Camera.main.transform.position, spot.transform.position);
}
