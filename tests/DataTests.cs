/*
 * Checks the data classes on their own, with no Shell or running game. The MultiKeyDictionary test
 * shows that a two-key check adds nothing while an indexer read adds the outer entry. The sheet
 * tests show that a row can be reached by id string, by typed member and by index, that
 * enumeration runs in sheet order, and that Random picks only rows of its own sheet.
 */
using System.Collections.Generic;
using Xunit;

public class DataTests
{
	[Fact]
	public void MultiKeyDictionaryReadCreatesInnerMapButTwoKeyCheckAddsNothing()
	{
		var d = new MultiKeyDictionary<string, int, string>();
		Assert.False(d.ContainsKey("a", 1));
		// The two-key check above created nothing; the indexer read on the next line is what adds
		// the outer entry.
		Assert.Empty(d);
		d["a"][1] = "one";
		Assert.True(d.ContainsKey("a", 1));
		Assert.False(d.ContainsKey("a", 2));
		Assert.Equal("one", d["a"][1]);
		Assert.Single(d);
	}

	[Fact]
	public void SheetsAnswerByIdIndexEnumerationAndRandomPick()
	{
		Assert.Same(Data.tasks.task_buildcamp, Data.tasks["task_buildcamp"]);
		Assert.Same(Data.tasks[1], Data.tasks.task_buildcamp);
		Assert.Equal("wood:20,grass:30", Data.tasks["task_buildcamp"].requiements);
		Assert.False(Data.tasks.ContainsKey("Task_BuildCamp"));
		Assert.Null(Data.tasks["Task_BuildCamp"]);
		Assert.Equal("Play", Data.lang["play"].en);
		Assert.Equal("Spielen", Data.lang.play.de);
		Assert.Equal("level1_dwarf_2", Data.dialog["level1_elf_1"].next);
		Assert.Equal(5, Data.bank["com.rensato.mostarterpack"].price);

		var ids = new List<string>();
		foreach (DataTypes.Tasks t in Data.tasks)
			ids.Add(t.id);
		Assert.Equal(Data.tasks.Length, ids.Count);
		Assert.Equal("task_clearbushes", ids[0]);
		for (int i = 0; i < 20; i++)
			Assert.Contains(Data.bank.Random(), Data.bank.ToArray());
	}
}
