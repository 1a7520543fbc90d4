// Plays the game headless on the engine stand-in (stubs/): the title, the menu, the chosen level
// (1 to 5, 1 when none is given) until the player is destroyed or time runs out, then the menu.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

const float Paso = 0.02f;
// A non-numeric argument makes int.Parse throw before the range check is reached.
int nivel = args.Length > 0 ? int.Parse(args[0]) : 1;
if (nivel < 1 || nivel > 5)
{
    Console.Error.WriteLine("usage: the level to play, 1 to 5");
    return 1;
}

Host.BuildScene = Scenes.Build;
SceneManager.LoadScene(0);
while (Host.Scene != 1) Host.Tick(Paso);
// A scene is built at the end of the tick that loads it, so this extra tick runs the menu scripts'
// Awake and Start before PrintMenu reads their buttons and stars.
Host.Tick(Paso);
PrintMenu();

if (nivel > 1 && !Scenes.Get<Button>(Scenes.Niveles, "ButtonL" + nivel).enabled)
{
    Console.WriteLine("Level " + nivel + " is locked: its button does nothing.");
    return 0;
}
Console.WriteLine("Pressing level " + nivel + ".");
Scenes.Carga.cargarNivel(nivel + 1);
while (Host.Scene != nivel + 1)
{
    Host.Tick(Paso);
    Console.WriteLine("Loading: " + Scenes.Carga.barra.value.ToString("P0"));
}

for (int paso = 1; paso <= 120 / Paso && !Level1_Controller.PlayerDestoyed; paso++)
{
    Host.Tick(Paso);
    // Fifty steps of 0.02 s make one second, so this prints once a second, starting on the first
    // step.
    if (paso % 50 == 1) Console.WriteLine(Scenes.Tiempo.text + " | " + Scenes.Puntos.text + " | " + Scenes.Objetivos.txtObjetivoActual.text);
}
Console.WriteLine(Level1_Controller.PlayerDestoyed ? "The player was destroyed." : "Time is up.");

SceneManager.LoadScene(1);
Host.Tick(Paso);
Host.Tick(Paso);
PrintMenu();
return 0;

void PrintMenu()
{
    for (int n = 1; n <= 8; n++)
    {
        // The menu has no button field for level 1, so it always counts as unlocked.
        bool abierto = n == 1 || Scenes.Get<Button>(Scenes.Niveles, "ButtonL" + n).enabled;
        string estrellas = "";
        for (int e = 1; e <= 3; e++) estrellas += Scenes.Get<Image>(Scenes.Niveles, "N" + n + "E" + e + "_On").enabled ? "*" : "-";
        Console.WriteLine("Level " + n + ": " + (abierto ? "unlocked" : "locked  ") + " stars " + estrellas);
    }
}
