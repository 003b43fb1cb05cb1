/*
 * Shows two-line messages and drives a scripted sequence from them. setmessage stores the lines, a
 * duration in fixed steps, a voice clip index and a followup code, and other scripts call it
 * late-bound by name. While time is left, each FixedUpdate counts down, keeps the black box and
 * two GUI texts at x 0.5 and rewrites their text; with none left it parks them at x 1000. When the
 * count reaches 0 the followup runs: codes 1 to 8 queue further messages, some of which also move
 * scene objects, 9 loads scene 2, and 100 to 102 restore player control.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class TextController : MonoBehaviour
{
	public GameObject blackbox;
	public GameObject textstring1;
	public GameObject textstring2;
	public GameObject textstring3;
	public int showmessage;
	public string currentmessage;
	public string currentmessage2;
	public int hp;
	public AudioClip[] clip;
	public int followup;
	public TextController()
	{
		this.hp = 100;
		this.followup = 0;
	}
	public void Start()
	{
		// These are looked up by name, and FixedUpdate uses all three every step, so each must
		// exist in the scene.
		this.blackbox = GameObject.Find("Blackbox");
		this.textstring1 = GameObject.Find("GUI Text 1");
		this.textstring2 = GameObject.Find("GUI Text 2");
	}
	public void FixedUpdate()
	{
		if (this.showmessage > 0)
		{
			// The count is decremented first, so a duration of 180 keeps the message up for 180
			// steps and runs the followup on the last one.
			this.showmessage--;
			Vector3 position = this.blackbox.transform.position;
			position.x = 0.5f;
			this.blackbox.transform.position = position;
			Vector3 position2 = this.textstring1.transform.position;
			position2.x = 0.5f;
			this.textstring1.transform.position = position2;
			Vector3 position3 = this.textstring2.transform.position;
			position3.x = 0.5f;
			this.textstring2.transform.position = position3;
			RuntimeServices.SetProperty((object)this.textstring1.GetComponent("GUIText"), "text", (object)this.currentmessage);
			RuntimeServices.SetProperty((object)this.textstring2.GetComponent("GUIText"), "text", (object)this.currentmessage2);
			// The followup is not cleared; it runs only once because this branch needs showmessage
			// above 0. If the followup calls setmessage, the new text shows from the next step.
			if (this.showmessage == 0)
			{
				if (this.followup == 1)
				{
					// Opening chain: 1 asks for tinder, and 2 answers and ends at 100, which only
					// restores control.
					this.setmessage("Could you fetch some", "tinder in the woods?", 180, 0, 2);
				}
				else
				{
					if (this.followup == 2)
					{
						this.setmessage("Yes mummy.", "", 180, 3, 100);
					}
					else
					{
						if (this.followup == 3)
						{
							// Reached from CollectPellet's followup 3; it leads to 4.
							this.setmessage("It sure is cold...", "", 180, 5, 4);
						}
						else
						{
							if (this.followup == 4)
							{
								// Hides stepmom at y -100, teleports the player and sets
								// FPSWalker.stepmode2, which class a waits for before its next
								// message.
								Vector3 position4 = GameObject.Find("stepmom").transform.position;
								position4.y = -100f;
								GameObject.Find("stepmom").transform.position = position4;
								// The player is placed at a fixed position with yaw 266, and the
								// camera's local rotation is reset so the view starts level.
								GameObject.Find("First Person Controller").transform.position = new Vector3(-214.8165f, 5f, 86.95299f);
								GameObject.Find("First Person Controller").transform.localEulerAngles = new Vector3(0f, 266f, 0f);
								GameObject.Find("Main Camera").transform.localEulerAngles = new Vector3(0f, 0f, 0f);
								RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "stepmode2", (object)true);
								this.setmessage("Now to take care of", "that little boy.", 180, 2, 101);
							}
							else
							{
								if (this.followup == 5)
								{
									// Puts stepmom back, teleports the player again, hides
									// kidinsnowfield (which CollectPellet raised) and clears
									// stepmode2 before ending at 102.
									Vector3 position5 = GameObject.Find("stepmom").transform.position;
									position5.y = -1.634427f;
									GameObject.Find("stepmom").transform.position = position5;
									GameObject.Find("First Person Controller").transform.position = new Vector3(-232.2087f, 9f, 84.8053f);
									GameObject.Find("First Person Controller").transform.localEulerAngles = new Vector3(0f, 266f, 0f);
									GameObject.Find("Main Camera").transform.localEulerAngles = new Vector3(0f, 0f, 0f);
									Vector3 position6 = GameObject.Find("kidinsnowfield").transform.position;
									position6.y = -100f;
									GameObject.Find("kidinsnowfield").transform.position = position6;
									RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "stepmode2", (object)false);
									this.setmessage("There, all gathered.", "Now to get back.", 180, 4, 102);
								}
								else
								{
									if (this.followup == 6)
									{
										// 6 and 7 are queued by class a and end at 100.
										this.setmessage("Maybe I should", "stay out here", 180, 5, 7);
									}
									else
									{
										if (this.followup == 7)
										{
											this.setmessage("in relative warmth.", "", 180, 4, 100);
										}
										else
										{
											if (this.followup == 8)
											{
												// 8 is queued by Stepoutside; it shows a 360-step
												// line and then 9 loads scene 2.
												this.setmessage("I'm glad you're", "not my son.", 360, 1, 9);
											}
											else
											{
												if (this.followup == 9)
												{
													Application.LoadLevel(2);
												}
												else
												{
													if (this.followup == 100)
													{
														RuntimeServices.SetProperty((object)GameObject.Find("Main Camera").GetComponent("MouseLook"), "enabled", (object)true);
														RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("MouseLook"), "enabled", (object)true);
														RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "enabled", (object)true);
													}
													else
													{
														if (this.followup == 101)
														{
															// Raises midpoint to 7.19. Class a lowers it back to
															// -100 when it starts followup 5.
															Vector3 position7 = GameObject.Find("midpoint").transform.position;
															position7.y = 7.19f;
															GameObject.Find("midpoint").transform.position = position7;
															RuntimeServices.SetProperty((object)GameObject.Find("Main Camera").GetComponent("MouseLook"), "enabled", (object)true);
															RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("MouseLook"), "enabled", (object)true);
															RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "enabled", (object)true);
														}
														else
														{
															if (this.followup == 102)
															{
																RuntimeServices.SetProperty((object)GameObject.Find("Main Camera").GetComponent("MouseLook"), "enabled", (object)true);
																RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("MouseLook"), "enabled", (object)true);
																RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "enabled", (object)true);
																// finalstepmode is what class a and Stepoutside test
																// before their last messages. The two colliders are
																// moved to new x positions.
																RuntimeServices.SetProperty((object)GameObject.Find("First Person Controller").GetComponent("FPSWalker"), "finalstepmode", (object)true);
																Vector3 position8 = GameObject.Find("Collider").transform.position;
																position8.x = -16.71994f;
																GameObject.Find("Collider").transform.position = position8;
																Vector3 position9 = GameObject.Find("OutsideCollider").transform.position;
																position9.x = 0f;
																GameObject.Find("OutsideCollider").transform.position = position9;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// With no message showing, all three are parked at x 1000, away from the x 0.5 used
			// while showing.
			Vector3 position10 = this.blackbox.transform.position;
			position10.x = 1000f;
			this.blackbox.transform.position = position10;
			Vector3 position11 = this.textstring1.transform.position;
			position11.x = 1000f;
			this.textstring1.transform.position = position11;
			Vector3 position12 = this.textstring2.transform.position;
			position12.x = 1000f;
			this.textstring2.transform.position = position12;
		}
	}
	/// <summary>
	/// Replaces any message on screen, including its pending followup. voic 0 to 5 plays that clip,
	/// so clip needs voic+1 entries; any other value plays nothing.
	/// </summary>
	public void setmessage(string message, string message2, int tme, int voic, int followup)
	{
		this.currentmessage = message;
		this.currentmessage2 = message2;
		this.showmessage = tme;
		this.followup = followup;
		if (voic == 0)
		{
			base.audio.clip = this.clip[0];
			base.audio.Play();
		}
		else
		{
			if (voic == 1)
			{
				base.audio.clip = this.clip[1];
				base.audio.Play();
			}
			else
			{
				if (voic == 2)
				{
					base.audio.clip = this.clip[2];
					base.audio.Play();
				}
				else
				{
					if (voic == 3)
					{
						base.audio.clip = this.clip[3];
						base.audio.Play();
					}
					else
					{
						if (voic == 4)
						{
							base.audio.clip = this.clip[4];
							base.audio.Play();
						}
						else
						{
							if (voic == 5)
							{
								base.audio.clip = this.clip[5];
								base.audio.Play();
							}
						}
					}
				}
			}
		}
	}
	public void Main()
	{
	}
}
