using UnityEngine;
using Xunit;
public class TmpH7
{
	[Fact]
	public void Dump()
	{
		Play.Fresh();
		Play.Load("obnenia_logo");
		Play.Load("title");
		Play.Load("castle");
		foreach (string n in new[]{"unit_window","unit_add","magic_window","smithy_window","hero_window","stage_window","world_map"})
			GameObject.Find("UI Root").transform.Find(n).gameObject.SetActive(true);
		EngineHost.Run(2f);
		GameObject.Find("UI Root").transform.Find("smithy_window/equip3").GetComponent<smithy_system>().butto_move();
		GameObject.Find("UI Root").transform.Find("world_map/world0").GetComponent<call_map_detail>().send_world_type();
		EngineHost.Run(1f);
		System.IO.File.WriteAllLines("/tmp/h7_lines.txt", EngineHost.Lines);
	}
}
