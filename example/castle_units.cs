// The castle's units, party, spells, smithy, information and stage choice, under "UI Root", each window closed
// until a menu opens it: unit_window (character_list, unit_has, three support_status bars, info, character_name,
// character_form, unit_party), unit_add (summon_add, set_arrow, nine add_popup, five add_button slots),
// magic_window (spell_icon_system, spell_has, three magic_system bars), smithy_window (equip_item, eight
// smithy_system buttons with item_level, the blacksmith with set_blacksmith_motion), hero_window (office_script,
// jero_infomation), stage_window (info_table, ten stage_select_button, start_stage, the stage_select popup) and
// world_map (six call_map_detail, the stage board with stage_select_window and its stage_temp seed).
// The windows' NPC bubbles (npc_commant_system) are npc_unit_comment and npc_magic_comment.
using UnityEngine;

public static partial class Scenes
{
	static partial void CastleUnits()
	{
		GameObject ui = castle_ui;

		// Units.
		GameObject units = UnitObject(ui, "unit_window");
		GameObject npc_unit = UnitNpc(units, "npc_unit_comment", 0);
		UnitObject(units, "character_list").AddComponent<character_list>();
		GameObject status = UnitObject(units, "unit_status");
		unit_has has = status.AddComponent<unit_has>();
		has.buy_call = UnitObject(units, "buy_call");
		has.temp_UILabel_info = UnitLabel(has.buy_call, "info");
		has.temp_UILabel_cost = UnitLabel(has.buy_call, "cost");
		has.comingsoon = UnitObject(units, "comingsoon");
		has.status_label = new UILabel[4];
		for (int i = 0; i < 4; i++) has.status_label[i] = UnitLabel(status, "status" + i);
		for (int i = 0; i < 3; i++)
		{
			GameObject bar = UnitObject(status, "support_status" + i);
			bar.AddComponent<UIProgressBar>();
			support_status s = bar.AddComponent<support_status>();
			s.type = (support_status.Type)i;
			s.npc_comment = npc_unit;
			s.temp_UILabel_status_name = UnitLabel(bar, "name");
			s.temp_UILabel_upgrade_cost = UnitLabel(bar, "cost");
		}
		UnitObject(units, "info").AddComponent<info>().npc = npc_unit;
		UnitLabel(units, "character_name").gameObject.AddComponent<character_name>();
		GameObject forms = UnitObject(units, "character_form");
		character_form form = forms.AddComponent<character_form>();
		form.character_form_list = new GameObject[9];
		for (int i = 0; i < 9; i++) form.character_form_list[i] = UnitObject(forms, "form" + i);
		units.SetActive(false);

		// Party.
		GameObject party = UnitObject(ui, "unit_add");
		summon_add add = party.AddComponent<summon_add>();
		add.summon_unit_list_model = new GameObject[9];
		for (int i = 0; i < 9; i++) add.summon_unit_list_model[i] = EngineHost.Prefab("unit_model" + i);
		add.magic = UnitObject(ui, "magic");
		add.temptext = UnitLabel(party, "temptext");
		add.arrow = UnitObject(party, "arrow");
		set_arrow arrows = add.arrow.AddComponent<set_arrow>();
		GameObject slots = UnitObject(party, "party_slots");
		arrows.arrows = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject slot = UnitObject(slots, "slot" + i);
			add_button b = slot.AddComponent<add_button>();
			b.order_number = i;
			b.models = party;
			arrows.arrows[i] = UnitObject(slot, "arrow");
		}
		Sprite[] arrow_img = { new Sprite(), new Sprite() };
		for (int i = 0; i < 9; i++)
		{
			GameObject choice = UnitObject(party, "choice" + i);
			add_popup p = choice.AddComponent<add_popup>();
			p.unit_number = i;
			p.popup_add = slots;
			p.arrow = UnitObject(choice, "arrow");
			p.arrow.AddComponent<SpriteRenderer>();
			p.arrow_img = arrow_img;
		}
		party.SetActive(false);
		GameObject party_button = UnitObject(ui, "unit_party");
		party_button.AddComponent<unit_party>().unitadd = party;

		// Spells.
		GameObject magic = UnitObject(ui, "magic_window");
		GameObject npc_magic = UnitNpc(magic, "npc_magic_comment", 4);
		GameObject icon = UnitObject(magic, "spell_icon");
		icon.AddComponent<UISprite>();
		spell_icon_system icons = icon.AddComponent<spell_icon_system>();
		icons.temp_name_UILabel = UnitLabel(magic, "spell_name");
		icons.temp_info_UILabel = UnitLabel(magic, "spell_info");
		spell_has spell = UnitObject(magic, "spell_status").AddComponent<spell_has>();
		spell.npc_commnet = npc_magic;
		spell.buy_call = UnitObject(magic, "spell_buy_call");
		spell.temp_UILabel_info = UnitLabel(spell.buy_call, "info");
		spell.temp_UILabel_cost = UnitLabel(spell.buy_call, "cost");
		for (int i = 0; i < 3; i++)
		{
			GameObject bar = UnitObject(spell.gameObject, "magic_system" + i);
			bar.AddComponent<UIProgressBar>();
			magic_system m = bar.AddComponent<magic_system>();
			m.type = (magic_system.Type)i;
			m.npc_comment = npc_magic;
			m.temp_UILabel_status_name = UnitLabel(bar, "name");
			m.temp_UILabel_status_icon = UnitObject(bar, "icon").AddComponent<UISprite>();
			m.temp_UILabel_upgrade_cost = UnitLabel(bar, "cost");
		}
		magic.SetActive(false);

		// Smithy.
		GameObject smithy = UnitObject(ui, "smithy_window");
		equip_item equip = smithy.AddComponent<equip_item>();
		equip.chance_label = UnitLabel(smithy, "chance");
		equip.cost_label = UnitLabel(smithy, "cost");
		equip.protect_check = UnitObject(smithy, "protect_check").AddComponent<UIToggle>();
		GameObject smith = UnitObject(smithy, "blacksmith");
		equip.blacksmith = smith.AddComponent<Animator>();
		smith.AddComponent<set_blacksmith_motion>().mainsystem = smithy;
		GameObject forge = UnitObject(smithy, "forge");
		equip.forge_items = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			equip.forge_items[i] = UnitObject(forge, "item" + i);
			GameObject button = UnitObject(smithy, "equip" + i);
			button.AddComponent<Animation>();
			smithy_system sm = button.AddComponent<smithy_system>();
			sm._number = i;
			sm.temp_upbt = smithy;
			sm.forge = smithy;
			UnitLabel(button, "level").gameObject.AddComponent<item_level>().number = i;
		}
		smithy.SetActive(false);

		// Hero information.
		GameObject hero = UnitObject(ui, "hero_window");
		office_script office = hero.AddComponent<office_script>();
		office.status_str = UnitLabel(hero, "str").gameObject;
		office.status_int = UnitLabel(hero, "int").gameObject;
		office.status_agi = UnitLabel(hero, "agi").gameObject;
		office.status_vit = UnitLabel(hero, "vit").gameObject;
		jero_infomation jero = hero.AddComponent<jero_infomation>();
		jero.character_name = UnitLabel(hero, "name");
		jero.character_attack = UnitLabel(hero, "attack");
		jero.character_life = UnitLabel(hero, "life");
		jero.character_defance = UnitLabel(hero, "defance");
		jero.character_magicpower = UnitLabel(hero, "magicpower");
		hero.SetActive(false);

		// Stage choice, page view.
		GameObject stages = UnitObject(ui, "stage_window");
		GameObject table = UnitObject(stages, "info_table");
		stage_infomation sinfo = table.AddComponent<stage_infomation>();
		sinfo.stage_number = UnitLabel(table, "stage_number");
		sinfo.reworld = UnitLabel(table, "reworld");
		sinfo.unit_list_view = UnitObject(table, "unit_list_view").AddComponent<UISprite>();
		sinfo.maps = UnitObject(stages, "stage_map");
		GameObject chess = EngineHost.Prefab("hero_chess");
		for (int i = 1; i <= 10; i++)
		{
			GameObject b = UnitObject(sinfo.maps, "stage" + i);
			b.AddComponent<UISprite>();
			UnitLabel(b, "stage_number");
			stage_select_button sb = b.AddComponent<stage_select_button>();
			sb.number = i;
			sb.chess = chess;
		}
		GameObject popup = UnitObject(ui, "stage_select");
		popup.AddComponent<stage_select>();
		UnitLabel(UnitObject(popup, "main"), "title");
		UnitLabel(popup.transform.Find("main").gameObject, "info");
		popup.SetActive(false);
		UnitObject(stages, "start_stage").AddComponent<start_stage>().satge_table = popup;
		stages.SetActive(false);

		// Stage choice, world map.
		GameObject world = UnitObject(ui, "world_map");
		GameObject board = UnitObject(world, "stage_board");
		stage_select_window sw = board.AddComponent<stage_select_window>();
		sw.temp_uisprite = UnitObject(board, "world_image").AddComponent<UISprite>();
		sw.templabel = UnitLabel(board, "templabel");
		GameObject scroll = UnitObject(board, "scroll");
		sw.tempscroll = scroll.AddComponent<UIScrollView>();
		sw.temp_grid = UnitObject(scroll, "grid").AddComponent<UIGrid>();
		GameObject seed = EngineHost.Prefab("stage_seed");
		seed.AddComponent<UISprite>();
		stage_temp st = seed.AddComponent<stage_temp>();
		st.stage_number = UnitLabel(seed, "number");
		st.stage_monster = UnitObject(seed, "monster").AddComponent<UISprite>();
		sw.stage_seed = seed;
		for (int i = 0; i < 6; i++)
		{
			call_map_detail c = UnitObject(world, "world" + i).AddComponent<call_map_detail>();
			c.world_count = i;
			c.stage_board = board;
		}
		world.SetActive(false);
	}

	// A speech bubble of a window's NPC (h8's NPCs keep theirs in the castle).
	static GameObject UnitNpc(GameObject parent, string name, int number)
	{
		GameObject npc = UnitObject(parent, name);
		npc.AddComponent<UILabel>();
		npc.AddComponent<npc_commant_system>().number = number;
		return npc;
	}

	static GameObject UnitObject(GameObject parent, string name)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		return obj;
	}

	static UILabel UnitLabel(GameObject parent, string name)
	{
		return UnitObject(parent, name).AddComponent<UILabel>();
	}
}
