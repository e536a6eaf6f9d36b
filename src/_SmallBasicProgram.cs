/*
 * Runs a scripted conversation in the text window. Each printed line is followed by a
 * TextWindow.Read, so the user must press Enter to advance. Answers kept in the static fields
 * (name, feel, age and biologicalclassification) are spliced into later messages with +. The age
 * is used in small sums: next year, ten years ago, half, and five years ahead. All state lives in
 * static Primitive fields shared by the single _Main method.
 */
using Microsoft.SmallBasic.Library;

sealed class _SmallBasicProgram
{
    /// <summary>
    /// Takes every answer whose content is ignored and is overwritten by each Read, so it only
    /// serves as a pause until Enter.
    /// </summary>
    private static Primitive reply;
    
    private static Primitive time;
    
    /// <summary>
    /// Counter for the counting-to-ten loops; its final value decides when the outer loop ends.
    /// </summary>
    private static Primitive j;
    
    private static Primitive n;
    
    private static Primitive greet;
    
    private static Primitive name;
    
    private static Primitive feel;
    
    private static Primitive age;
    
    private static Primitive biologicalclassification;
    
    private static Primitive one;
    
    private static Primitive answer;
    
    private static Primitive tenyearsago;
    
    private static Primitive halfyourage;
    
    private static Primitive halfyourageround;
    
    private static Primitive halfyouragefloor;
    
     internal static void _Main()
    {
        // BeginProgram and EndProgram bracket everything the program does, and the window work
        // happens between them.
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        TextWindow.BackgroundColor = "darkmagenta";
        TextWindow.ForegroundColor = "yellow";
        // Clear comes after the colour changes so the cleared window is repainted in the new
        // background colour.
        TextWindow.Clear();
        TextWindow.WriteLine("Beep Boop Beep Boop");
        // The typed text is dropped into reply; only the wait for Enter matters here.
        reply = TextWindow.Read();
        TextWindow.WriteLine("...ZzZzZz");
        reply = TextWindow.Read();
        TextWindow.WriteLine("...zZz");
        reply = TextWindow.Read();
        TextWindow.WriteLine("...");
        reply = TextWindow.Read();
        TextWindow.WriteLine("Wha-?! @_@");
        reply = TextWindow.Read();
        TextWindow.WriteLine("Oh, you're a human! 0o0");
        reply = TextWindow.Read();
        TextWindow.WriteLine("What time is it?");
        time = TextWindow.Read();
        // Before 12 the morning line is printed, from 12 on the lunch line. The time the user
        // typed is never compared with the clock.
        if ((Clock.Hour < 12))
        {
            TextWindow.WriteLine("It's still morning! Why did you wake me up? You should've woken me up at lunchtime.");
        }
        
        // Clock.Hour is a whole hour, so "> 11" is the exact complement of "< 12" and exactly one
        // of the two lines prints.
        if ((Clock.Hour > 11))
        {
            TextWindow.WriteLine("Time for lunch! Yay!");
        }
        
        reply = TextWindow.Read();
        TextWindow.WriteLine("Let me count to ten first. I just woke up.");
        reply = TextWindow.Read();
        j = 1;
        // Trace: the inner loop prints 1 to 9 and leaves with j = 10. The outer test (10 < 11)
        // then repeats the outer body. The inner do-while runs at least once, so it prints 10 and
        // sets j = 11. After the scolding lines are shown a second time, the outer loop ends.
        do
        {
            do
            {
                TextWindow.WriteLine(j);
                j = (j + 1);
            }
            while ((j < 10));
            
            reply = TextWindow.Read();
            TextWindow.WriteLine("Aghk! You interrupted me. I was so close to ten,");
            reply = TextWindow.Read();
            TextWindow.WriteLine("You better be sorry. I'll count again. Wait for me to finish!");
            reply = TextWindow.Read();
            n = (n + 1);
        }
        while ((j < 11));
        
        reply = TextWindow.Read();
        TextWindow.WriteLine("...It couldn't be helped, huh?");
        reply = TextWindow.Read();
        TextWindow.WriteLine("You opened me. Congrats? You can get a cookie from your browser!");
        reply = TextWindow.Read();
        TextWindow.WriteLine("Ah, right. I'm a program. Hi!");
        greet = TextWindow.Read();
        TextWindow.WriteLine("Who could you be? Can you tell me your name?");
        name = TextWindow.Read();
        // Whatever text the user typed for name is inserted verbatim, including an empty string if
        // Enter was pressed alone.
        TextWindow.WriteLine((("Nice to meet you " 
                        + (name + "!")) 
                        + " What\'s up? How\'s life? How are you doing today?"));
        feel = TextWindow.Read();
        TextWindow.WriteLine((("Oh, I see. You said \'\'" 
                        + (feel + "\'\'")) 
                        + ". I\'m glad you let me know."));
        reply = TextWindow.Read();
        // The age is later used in arithmetic, so a plain number is requested here.
        TextWindow.WriteLine("What is your age? Just type the numbers. It\'s hard for my CPU to handle all the letters and numbers mixed in together when you tell it to me. Else, I\'ll go brrrr");
        age = TextWindow.Read();
        TextWindow.WriteLine((("So you are " 
                        + (age + " years old.")) 
                        + " Oh, ok! Are you male or female?"));
        biologicalclassification = TextWindow.Read();
        TextWindow.WriteLine(("You are " 
                        + (biologicalclassification + ". Alright.")));
        reply = TextWindow.Read();
        TextWindow.WriteLine((("And you also told me \'\'" 
                        + (feel + "\'\'")) 
                        + " is how you are doing."));
        reply = TextWindow.Read();
        TextWindow.WriteLine(("Mhm, mkay. Let\'s have a look at the information you\'ve given me " 
                        + (name + (". So your name is " 
                        + (name + (", right? You classify yourself as a " 
                        + (biologicalclassification + (" human, AND you\'re " 
                        + (age + " years old already?! Wow, looking good. Tell me all your secrets!")))))))));
        reply = TextWindow.Read();
        one = 1;
        // Small Basic's + adds when both operands are numbers and joins them as text otherwise.
        // For example, "20" gives 21, while "twenty" gives "twenty1".
        answer = (age + one);
        TextWindow.WriteLine(("You know, you\'ll be " 
                        + (answer + " years old next year if you haven\'t already had your birthday this year... Keep up the good work.")));
        reply = TextWindow.Read();
        // For example, age 20 gives 10; any age below 10 gives a negative number.
        tenyearsago = (age - 10);
        TextWindow.WriteLine(("You were " 
                        + (tenyearsago + " years old ten years ago. I bet a lot has changed.")));
        reply = TextWindow.Read();
        TextWindow.WriteLine("Yeah?");
        reply = TextWindow.Read();
        // For example, age 23 gives 11.5, which rounds to 12 and floors to 11. An even age such as
        // 20 prints the same value (10) twice.
        halfyourage = (age / 2);
        halfyourageround = Math.Round(halfyourage);
        halfyouragefloor = Math.Floor(halfyourage);
        TextWindow.WriteLine(("Half your age would be about " 
                        + (halfyourageround + (" or " 
                        + (halfyouragefloor + " years old, eh? What were you like back then")))));
        // answer already holds age + 1, so adding 4 makes it age + 5, which matches the "in 5
        // years" message. For example, 20 gives 21 and then 25.
        answer = (answer + 4);
        reply = TextWindow.Read();
        TextWindow.WriteLine("Hahaha, I used to be a fast computer 10 years ago! Now I'm not so fast ;-; compared to all these young 'uns");
        reply = TextWindow.Read();
        TextWindow.WriteLine(("And you\'ll be " 
                        + (answer + (" in 5 years. Time flies. What do you think you would you have done by the time that you\'re " 
                        + (answer + "?")))));
        reply = TextWindow.Read();
        TextWindow.WriteLine(("You really think so, " 
                        + (name + "?")));
        reply = TextWindow.Read();
        TextWindow.WriteLine("Huh. Hm.");
        reply = TextWindow.Read();
        TextWindow.WriteLine("I guess we\'ll never know until we get there.");
        reply = TextWindow.Read();
        TextWindow.WriteLine("RINGGGG RINGGGGG RINGGGG");
        reply = TextWindow.Read();
        TextWindow.WriteLine("Ohp, it looks like the time is up. Good thing everything is in order and I\'ve got all I need.");
        reply = TextWindow.Read();
        TextWindow.WriteLine("Well, the author of this program would like to say her thanks! --I\'d like to say thanks too for cooperating well!");
        reply = TextWindow.Read();
        TextWindow.WriteLine("I hope that you see an adorable animal before snoozing off to dreamland on this very fine day!");
        reply = TextWindow.Read();
        TextWindow.WriteLine("Yes, OK. Uh, I\'d like to stay more to chat but the author provided no further instructions. Blame her, haha. It was nice to meet you. Goodbye!");
        // These four extra Reads keep the goodbye on screen until Enter is pressed four more
        // times, before the final pause.
        reply = TextWindow.Read();
        reply = TextWindow.Read();
        reply = TextWindow.Read();
        reply = TextWindow.Read();
        TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
