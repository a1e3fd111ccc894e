/*
 * Plays and stops screen particle systems and effect objects by name, reached through GetInstance.
 * Awake builds a name lookup for each array, and each start, pause, resume or stop method ignores
 * unknown names. An optional IMGUI window shows a button per particle or effect for each action.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScreenEffectManager : MonoBehaviour {

    public GameObject[] particles;
    public GameObject[] effects;
    public Rect windowRect;
    public bool showDebugGUI = false;
    public int windowID = 0;

    Dictionary<string, GameObject> particleNameDictionary;
    Dictionary<string, GameObject> effectNameDictionary;

    private static ScreenEffectManager instance;

    public static ScreenEffectManager GetInstance()
    {
        // Found lazily with FindObjectOfType and cached. OnDisable clears the cache so the next
        // call searches again, returning null with a log line when none exists.
        if (!instance)
        {
            instance = FindObjectOfType(typeof(ScreenEffectManager)) as ScreenEffectManager;
            if (!instance)
            {
                GameDebug.Log("Can not find ScreenEffectManager instance");
            }
        }
        return instance;
    }
    void OnDisable()
    {
        instance = null;
    }

	// Use this for initialization
	void Awake() {
        particleNameDictionary = new Dictionary<string, GameObject>();
        effectNameDictionary = new Dictionary<string, GameObject>();
        // Dictionary.Add throws on a repeated key, so object names within each array must be
        // unique.
        foreach(GameObject particle in particles)
        {
            particleNameDictionary.Add(particle.name, particle);
        }

        foreach (GameObject effect in effects)
        {
            effectNameDictionary.Add(effect.name, effect);
        }
	}

    void OnGUI()
    {
        // windowRect is written back each frame so a dragged window keeps its position.
        if (showDebugGUI)
            windowRect = GUI.Window(windowID, windowRect, DebugWindow, "ScreenEffectManager");
    }

    void DebugWindow(int id)
    {
        GUILayout.Label("Play Particle Effect");
        GUILayout.BeginHorizontal();
        foreach (GameObject particle in particles)
        {
            if (GUILayout.Button(particle.name))
            {
                StartParticleEffect(particle.name);
            }
        }
        GUILayout.EndHorizontal();

        GUILayout.Label("Stop Particle Effect");
        GUILayout.BeginHorizontal();
        foreach (GameObject particle in particles)
        {
            if (GUILayout.Button(particle.name))
            {
                StopParticleEffect(particle.name);
            }
        }
        GUILayout.EndHorizontal();

        GUILayout.Label("Play Effect");
        GUILayout.BeginHorizontal();
        foreach (GameObject effect in effects)
        {
            if (GUILayout.Button(effect.name))
            {
                StartEffect(effect.name);
            }
        }
        GUILayout.EndHorizontal();

        GUILayout.Label("Stop Effect");
        GUILayout.BeginHorizontal();
        foreach (GameObject effect in effects)
        {
            if (GUILayout.Button(effect.name))
            {
                StopEffect(effect.name);
            }
        }
        GUILayout.EndHorizontal();

        // Lets the whole window be dragged.
        GUI.DragWindow();
    }

    public void StartParticleEffect(string name)
    {
        if(particleNameDictionary.ContainsKey(name))
        {
            GameObject go = particleNameDictionary[name];
            // The object is activated before Play so a hidden particle system can start.
            go.SetActive(true);
            go.GetComponent<ParticleSystem>().Play();
        }
    }

    public void PauseParticleEffect(string name)
    {
        if(particleNameDictionary.ContainsKey(name))
        {
            GameObject go = particleNameDictionary[name];
            go.GetComponent<ParticleSystem>().Pause();
        }
    }

    public void ResumeParticleEffect(string name)
    {
        if (particleNameDictionary.ContainsKey(name))
        {
            GameObject go = particleNameDictionary[name];
            // Play after Pause continues the system from where it paused.
            go.GetComponent<ParticleSystem>().Play();
        }
    }

    public void StopParticleEffect(string name)
    {
        if(particleNameDictionary.ContainsKey(name))
        {
            GameObject go = particleNameDictionary[name];
            // Stop leaves the object active; in this class only StartParticleEffect changes a
            // particle object's activation.
            go.GetComponent<ParticleSystem>().Stop();
        }
    }

    public void StartEffect(string name)
    {
        if (effectNameDictionary.ContainsKey(name))
        {
            GameObject go = effectNameDictionary[name];
            go.SetActive(true);
        }
    }

    public void StopEffect(string name)
    {
        if (effectNameDictionary.ContainsKey(name))
        {
            GameObject go = effectNameDictionary[name];
            // Effects are not deactivated here. Their ScreenEffectController's animator
            // cross-fades to New State over 0.2 on layer 0, and objects without that component are
            // left as they are.
            ScreenEffectController sec = go.GetComponent<ScreenEffectController>();
            if (sec)
            {
                sec.animator.CrossFade("New State", 0.2f, 0, 0.0f);
            }
        }
    }

    public void StopAllEffects()
    {
        // Deactivates every effect object and does not touch the particle systems.
        foreach (GameObject go in effects)
        {
            go.SetActive(false);
        }
    }
}
