/*
 * Builds enginesCount Engine objects in Awake. It applies failures and efficiency changes either
 * to every engine or to one engine picked by index. Engines is null until Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>The airplane's engines.</summary>
public class ThrottleSystem : AirplaneSystem
{
	#region Variables
	/// <summary>
	/// With 0 or less the loop adds nothing, and the all-engine methods then do nothing.
	/// </summary>
	[SerializeField]
	private int enginesCount = 2;
	#endregion

	#region Properties
	public List<Engine> Engines { get; private set; }
	#endregion

	#region Methods
	public void SetAllEnginesBrokenStatus()
	{
		Engines.ForEach(engine => engine.SetBrokenStatus());
	}
	public void DisableAllEngines()
	{
		Engines.ForEach(engine => engine.Disable());
	}
	public void SetAllEnginesEfficiency(float efficiency)
	{
		Engines.ForEach(engine => engine.SetEfficiency(efficiency));
	}
	public void SetEngineBrokenStatus(int engineIndex)
	{
		// The index must be in 0..enginesCount-1, or the list indexer throws.
		Engines[engineIndex].SetBrokenStatus();
	}
	public void SetEngineEfficiency(int engineIndex, float efficiency)
	{
		Engines[engineIndex].SetEfficiency(efficiency);
	}
	/// <summary>Repairs a broken engine; a disabled one stays disabled.</summary>
	public void FixEngineIfHaveBrokenStatus(int engineIndex)
	{
		// Only the broken flag is checked and cleared; a lowered efficiency stays as set.
		if (Engines[engineIndex].IsBroken)
		{
			Engines[engineIndex].Repair();
		}
	}
	#endregion

	#region Unity Methods
	protected override void Awake()
	{
		base.Awake();
		Engines = new List<Engine>();
		for (int i = 0; i < enginesCount; i++)
		{
			Engines.Add(new Engine());
		}
	}
	#endregion
}
