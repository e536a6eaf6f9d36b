// Starts the chat by handing control to _SmallBasicProgram._Main.
_SmallBasicProgram._Main();
