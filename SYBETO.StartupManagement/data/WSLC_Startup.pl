// Folders added to the support search path of a linked profile, one ADDPATH#<folder> a line.
ADDPATH#{PROGRAM_DIR}Library
