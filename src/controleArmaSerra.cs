/*
 * While the saw runs, pins the robot body to its pt point. Thrust below y 15 raises altura toward
 * 10; otherwise altura drops toward -10.
 */
using UnityEngine;

public class controleArmaSerra : ControlTiro
{
    public armaSerra AS;
	void Start()
	{
	}

	void Update()
	{
		if (AS.ativar)
		{
			GameObject.Find("PersonRoboCorpo1").transform.position = AS.pt.transform.position;
			GameObject.Find("PersonRoboCorpo1").transform.rotation = AS.pt.transform.rotation;
			if (Propulsao() && transform.position.y < 15)
			{
				if (AS.altura < 10)
				{
					AS.altura += Time.deltaTime;
				}
			}else{
				if (AS.altura > -10)
				{
					AS.altura -= Time.deltaTime;
				}
			}
		}
	}
}
