// The host's part for the game, as Unity plays it: the build scenes, the objects of the main menu and of
// level 1 made with the scripts of src/, frames, and what the physics engine would deliver.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Engine.Reset("Splash", "Intro", "AnaMenu", "Chapters", "0", "1", "2");

SceneManager.LoadScene("AnaMenu");
var menu = new GameObject();
var lives = NewUI<Text>();
lives.text = "5"; // the lives that a first launch starts with
var health = menu.AddComponent<HealtUp>();
Engine.SetField(health, "CanTxt", lives);
Engine.SetField(health, "Sayac", NewUI<Text>());
menu.AddComponent<TurnToMenu>().LoadingTxt = NewUI<Text>();
RunFrames(10);
menu.GetComponent<TurnToMenu>().getLv("1"); // the level 1 button's click

var player = new GameObject { tag = "Player" };
var body = player.AddComponent<Rigidbody>();
player.AddComponent<AudioSource>();
var jump = player.AddComponent<JumpScript>();
player.AddComponent<PointDestroy>().effect = new GameObject();
var level = player.AddComponent<LevelUp>();
(level.OlmadiBu, level.next, level.home, level.jump, level.TryIt) = (NewUI<Button>(), NewUI<Button>(), NewUI<Button>(), NewUI<Button>(), NewUI<Button>());
level.joystck = NewUI<Image>();
level.block = new GameObject();
for (int i = 0; i < 3; i++)
{
    var point = new GameObject { tag = "Point" };
    point.AddComponent<Collider>();
    point.transform.SetParent(level.block.transform);
}
var ground = new GameObject().AddComponent<Collider>();
var finish = new GameObject { tag = "Finish" }.AddComponent<Collider>();

RunFrames(10);
player.SendMessage("OnCollisionStay", new Collision(ground));
jump.jumper();
player.SendMessage("OnCollisionExit", new Collision(ground));
RunFrames(10);
for (int i = 0; i < 2; i++)
{
    player.SendMessage("OnTriggerEnter", level.block.transform.GetChild(0).GetComponent<Collider>());
}
RunFrames(10);
player.SendMessage("OnTriggerExit", finish);
RunFrames(10);

Console.WriteLine($"lives: {lives.text}");
Console.WriteLine($"jump: velocity y {body.velocity.y}");
Console.WriteLine($"saved level: {PlayerPrefs.GetInt("level")}, points: {PlayerPrefs.GetInt("point")}");
Console.WriteLine($"level 1: best score {PlayerPrefs.GetInt("1")}, last score {PlayerPrefs.GetInt("11")}");
Console.WriteLine($"end buttons shown: next {level.next.gameObject.activeSelf}, home {level.home.gameObject.activeSelf}, try again {level.TryIt.gameObject.activeSelf}");
Console.WriteLine($"active scene: {SceneManager.GetActiveScene().name}");
PlayerPrefs.Save(); // as Unity does when the game quits

static T NewUI<T>() where T : Component, new() => new GameObject().AddComponent<T>();

static void RunFrames(int count)
{
    for (int i = 0; i < count; i++) Engine.Frame(0.02f);
}
