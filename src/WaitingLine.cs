/*
 * Keeps a line of Kid objects along child transforms: one entry in m_peopleInLine for each "Slot"
 * child and one for the "Ending" child, in child order. Index 0 is where kids spawn, and the last
 * index is the kid read by GetKidWaitingIceCream. Callers move kids forward with
 * GetNextAvailableSlot, SetFreeSlot and SetUsedSlot.
 */
using System.Collections;
using UnityEngine;

public class WaitingLine : MonoBehaviour
{
    public GameObject KidTemplate;
    public float SpawnCooldown = 30;
    private float m_spawnTimer;
    private ArrayList m_slots;
    private Transform m_ending;
    public ArrayList m_peopleInLine;

	/// <summary>
	/// Line indexes match GetSlotPosition only when Ending comes after every Slot child.
	/// </summary>
	void Start()
	{
        m_peopleInLine = new ArrayList();
        m_slots = new ArrayList();
		foreach(Transform child in transform)
		{
            if( child.name == "Slot" )
            {
                m_slots.Add(child);
                m_peopleInLine.Add(null);

            }
            else if (child.name == "Ending")
            {
                m_ending = child;
                m_peopleInLine.Add(null);
            }
		}
	}

	void Update()
    {
        if (Game.instance.paused) return;

        TrySpawn();
    }

    void TrySpawn()
    {
        // The timer runs only while slot 0 is empty. It starts at zero, so the first kid spawns at
        // once.
        if ( m_peopleInLine[0] == null)
        {
            m_spawnTimer -= Time.deltaTime;
            if ( m_spawnTimer <= 0)
            {
                Spawn();
            }
        }
    }

    void Spawn()
    {
        m_spawnTimer = SpawnCooldown;

        GameObject kidGameObject = Instantiate(KidTemplate);
        Kid kid = kidGameObject.GetComponent<Kid>();
        SetUsedSlot(0, kid);
    }

    public void Reset()
    {
        //clean people in line
        for( int i = 0; i < m_peopleInLine.Count; i++ )
        {
            m_peopleInLine[i] = null;
        }

        //clean people running
        Kid[] kidsRunning = GameObject.FindObjectsOfType<Kid>();
        // Destroys every Kid in the scene, not only those in the line.
        foreach (Kid kidRunning in kidsRunning)
        {
            Destroy(kidRunning.gameObject);
        }
    }

    public void SetFreeSlot(int slot)
    {
        m_peopleInLine[slot] = null;
    }

    public void SetUsedSlot(int slot, Kid kid)
    {
        m_peopleInLine[slot] = kid;
    }

    public bool GetNextAvailableSlot( int from, out int to)
    {
        to = from;

        // For example, with [kid, null, null, kid] and from 0, the scan stops at 3, so to is 2 and
        // the result is true.
        int i = from + 1;
        while (i < m_peopleInLine.Count && m_peopleInLine[i] == null) i++;

        to = i - 1 ;
        return to > from;

    }

    public Kid GetKidWaitingIceCream()
    {
        // Returns null when the last slot is empty.
        return (Kid)m_peopleInLine[m_peopleInLine.Count - 1];
    }


    public Transform GetSlotPosition(int slot)
    {
        if (slot < m_slots.Count)
        {
            return (Transform)m_slots[slot];
        }
        else if (slot == m_slots.Count)
        {
            return m_ending;
        }
        else
        {
            throw new UnityException("Slot index out of range");
        }
    }

    public int GetLastSlotIndex()
    {
        return m_peopleInLine.Count - 1;
    }
}
