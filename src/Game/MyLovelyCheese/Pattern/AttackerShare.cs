/*
 * Pairs an attacker type with its integer share percentage, both stored as given by the
 * constructor.
 */
using System;

namespace AlveTo.Game.MyLovelyCheese.Pattern
{
	public class AttackerShare
	{
		public AttackerType Type;
		
		public int SharePercentage;
		
		public AttackerShare (AttackerType type, int percentage)
		{
			Type = type;
			
			SharePercentage = percentage;
		}
	}
}
